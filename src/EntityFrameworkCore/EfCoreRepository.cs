/*
 * Implements ABP's repository on the DbSet of the entity type in SaasDbContext. Context is fetched
 * from the current unit of work on every access, so an EfCoreUnitOfWork must be active; with none,
 * reading Context throws. Members not overridden here build on GetAll. Insert, Update and Delete
 * only mark entities in the change tracker. Nothing reaches the database until the unit of work
 * saves.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Abp.Domain.Entities;
using Abp.Domain.Repositories;
using Microsoft.EntityFrameworkCore;

namespace Mirero.EntityFrameworkCore
{
    /// <summary>
    /// ABP's repository over the current unit of work's SaasDbContext.
    /// </summary>
    public class EfCoreRepository<TEntity, TPrimaryKey> : AbpRepositoryBase<TEntity, TPrimaryKey>
        where TEntity : class, IEntity<TPrimaryKey>
    {
        public SaasDbContext Context => ((EfCoreUnitOfWork)UnitOfWorkManager.Current).DbContext;

        public override IQueryable<TEntity> GetAll() => Context.Set<TEntity>();

        public override Task<IQueryable<TEntity>> GetAllAsync() => Task.FromResult(GetAll());

        public override IQueryable<TEntity> GetAllIncluding(params Expression<Func<TEntity, object>>[] propertySelectors)
        {
            // Adds one Include per selector to the query; with no selectors, the result is the
            // plain set.
            return propertySelectors.Aggregate(GetAll(), (query, selector) => query.Include(selector));
        }

        /// <summary>
        /// Returns the tracked entity. A store-generated Id is filled only after SaveChanges, which
        /// is why SeedData saves before reading tenant.Id.
        /// </summary>
        public override TEntity Insert(TEntity entity) => Context.Add(entity).Entity;

        public override TEntity Update(TEntity entity) => Context.Update(entity).Entity;

        public override void Delete(TEntity entity) => Context.Remove(entity);

        /// <summary>
        /// A missing id is ignored rather than raising an error.
        /// </summary>
        public override void Delete(TPrimaryKey id)
        {
            var entity = FirstOrDefault(id);
            if (entity != null)
            {
                Delete(entity);
            }
        }
    }
}
