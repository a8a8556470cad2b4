/*
 * Maps the program's entities and keeps tenants apart in two places: query filters on reads and
 * ApplyConcepts on writes. Both read the tenant id and filter switches from the unit of work given
 * to the constructor. Because EF Core evaluates context members used in a query filter on each
 * query, a change of tenant or a disabled filter in that unit takes effect on the next query, not
 * at model build.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;
using Abp.Domain.Uow;
using Abp.Timing;
using Microsoft.EntityFrameworkCore;
using Mirero.Configuration;
using Mirero.EntityFrameworkCore.Saas.Users;
using Mirero.Framework.BillFiles;
using Mirero.Saas.BillPushed.Domain;
using Mirero.Saas.Authorization.Roles;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.MultiTenancy;
using Mirero.SaasCore.SameIdentitys;
using Saas.BillPushed.Domain;

namespace Mirero.EntityFrameworkCore
{
    /// <summary>
    /// The program's one database. Tenant data is limited to the tenant of the unit of work it belongs to.
    /// </summary>
    public class SaasDbContext : DbContext
    {
        /// <summary>
        /// May be null. Then CurrentTenantId is null and both filter switches read false, so the
        /// filters let every row through.
        /// </summary>
        private readonly IActiveUnitOfWork _unitOfWork;

        public SaasDbContext(DbContextOptions<SaasDbContext> options, IActiveUnitOfWork unitOfWork)
            : base(options)
        {
            _unitOfWork = unitOfWork;
        }

        public DbSet<Tenant> Tenants { get; set; }

        public DbSet<User> Users { get; set; }

        public DbSet<Role> Roles { get; set; }

        public DbSet<UserRole> UserRoles { get; set; }

        public DbSet<RolePermission> RolePermissions { get; set; }

        public DbSet<Setting> Settings { get; set; }

        public DbSet<WeltenexSameIdentityAccountDo> SameIdentityAccounts { get; set; }

        public DbSet<BillRelationFile> BillRelationFiles { get; set; }

        public DbSet<LinkDownBase> LinkDowns { get; set; }

        public DbSet<LinkUpBase> LinkUps { get; set; }

        protected int? CurrentTenantId => _unitOfWork?.GetTenantId();

        /// <summary>
        /// The == true comparison turns a null unit of work into false.
        /// </summary>
        protected bool IsMayHaveTenantFilterEnabled => _unitOfWork?.IsFilterEnabled(AbpDataFilters.MayHaveTenant) == true;

        protected bool IsMustHaveTenantFilterEnabled => _unitOfWork?.IsFilterEnabled(AbpDataFilters.MustHaveTenant) == true;

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Gives UserRole a required link to Role through RoleId, with no navigation on either
            // side.
            modelBuilder.Entity<UserRole>().HasOne<Role>().WithMany().HasForeignKey(userRole => userRole.RoleId);
            // Reflection lets one generic method, ConfigureTenantFilter, be closed over each
            // entity's runtime type.
            var configure = typeof(SaasDbContext).GetMethod(nameof(ConfigureTenantFilter), BindingFlags.Instance | BindingFlags.NonPublic);
            // The types are copied to a list first, so changes the loop makes to the model do not
            // disturb the enumeration.
            foreach (var entityType in modelBuilder.Model.GetEntityTypes().Select(t => t.ClrType).ToList())
            {
                configure.MakeGenericMethod(entityType).Invoke(this, new object[] { modelBuilder });
            }
        }

        private void ConfigureTenantFilter<TEntity>(ModelBuilder modelBuilder) where TEntity : class
        {
            // IMayHaveTenant is tested first, so a type implementing both interfaces gets only
            // this filter.
            if (typeof(IMayHaveTenant).IsAssignableFrom(typeof(TEntity)))
            {
                // With the filter on and CurrentTenantId 5, only rows with TenantId 5 pass. With
                // the filter on and no current tenant (host), only rows with a null TenantId pass.
                modelBuilder.Entity<TEntity>().HasQueryFilter(e => !IsMayHaveTenantFilterEnabled || ((IMayHaveTenant)e).TenantId == CurrentTenantId);
            }
            else if (typeof(IMustHaveTenant).IsAssignableFrom(typeof(TEntity)))
            {
                // TenantId here is a non-nullable int. With the filter on and no current tenant,
                // the comparison against null never holds, so no rows pass.
                modelBuilder.Entity<TEntity>().HasQueryFilter(e => !IsMustHaveTenantFilterEnabled || ((IMustHaveTenant)e).TenantId == CurrentTenantId);
            }
        }

        /// <summary>
        /// EF Core's parameterless SaveChanges calls this overload, so stamping runs for both.
        /// </summary>
        public override int SaveChanges(bool acceptAllChangesOnSuccess)
        {
            ApplyConcepts();
            return base.SaveChanges(acceptAllChangesOnSuccess);
        }

        public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default)
        {
            ApplyConcepts();
            return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
        }

        /// <summary>
        /// New rows get the creation time and, when they name none, the current tenant.
        /// </summary>
        private void ApplyConcepts()
        {
            // Only inserts are stamped; updated rows keep their values.
            foreach (var entry in ChangeTracker.Entries().Where(e => e.State == EntityState.Added))
            {
                // A CreationTime left at DateTime's default is replaced; a preset value is kept.
                if (entry.Entity is IHasCreationTime created && created.CreationTime == default)
                {
                    created.CreationTime = Clock.Now;
                }

                // An explicitly set TenantId is kept. Under the host, the value stays null.
                if (entry.Entity is IMayHaveTenant mayHaveTenant && mayHaveTenant.TenantId == null)
                {
                    mayHaveTenant.TenantId = CurrentTenantId;
                }

                // Zero means unset. Without a current tenant, the row keeps 0.
                if (entry.Entity is IMustHaveTenant mustHaveTenant && mustHaveTenant.TenantId == 0 && CurrentTenantId.HasValue)
                {
                    mustHaveTenant.TenantId = CurrentTenantId.Value;
                }
            }
        }
    }
}
