/*
 * Connects ABP's unit-of-work lifecycle to a SaasDbContext over SQLite, using the connection
 * string ABP's resolver returns. The unit passes itself into the context, so the context's tenant
 * filters and write stamping follow this unit's tenant and filter switches. BeginUow does nothing,
 * and completing or disposing works on whatever context was built.
 */
using System.Threading.Tasks;
using Abp.Dependency;
using Abp.Domain.Uow;
using Microsoft.EntityFrameworkCore;

namespace Mirero.EntityFrameworkCore
{
    /// <summary>
    /// A unit of work over one SaasDbContext, made on first use and saved when the unit completes.
    /// </summary>
    public class EfCoreUnitOfWork : UnitOfWorkBase, ITransientDependency
    {
        private SaasDbContext _dbContext;

        public EfCoreUnitOfWork(IConnectionStringResolver connectionStringResolver, IUnitOfWorkDefaultOptions defaultOptions, IUnitOfWorkFilterExecuter filterExecuter)
            : base(connectionStringResolver, defaultOptions, filterExecuter)
        {
        }

        /// <summary>
        /// Built once per unit and reused afterwards. If nothing ever reads DbContext, no
        /// connection is opened.
        /// </summary>
        public SaasDbContext DbContext => _dbContext ??= new SaasDbContext(
            new DbContextOptionsBuilder<SaasDbContext>().UseSqlite(ResolveConnectionString(new ConnectionStringResolveArgs())).Options, this);

        /// <summary>
        /// Does nothing when no context was built.
        /// </summary>
        public override void SaveChanges() => _dbContext?.SaveChanges();

        public override async Task SaveChangesAsync()
        {
            if (_dbContext != null)
            {
                await _dbContext.SaveChangesAsync();
            }
        }

        protected override void BeginUow()
        {
        }

        protected override void CompleteUow() => SaveChanges();

        protected override Task CompleteUowAsync() => SaveChangesAsync();

        /// <summary>
        /// Disposes the context only if it was created; the field is not reset afterwards.
        /// </summary>
        protected override void DisposeUow() => _dbContext?.Dispose();
    }
}
