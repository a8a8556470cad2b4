/*
 * Each lookup runs in its own unit of work through the attribute, because the repository needs a
 * current one. Each returns null when no tenant matches. Inactive tenants are found as well.
 */
using Abp.Dependency;
using Abp.Domain.Repositories;
using Abp.Domain.Uow;
using Abp.MultiTenancy;

namespace Mirero.Saas.MultiTenancy
{
    /// <summary>
    /// Finds tenants in the tenant table, so ABP keeps a tenant named by the Abp.TenantId header.
    /// </summary>
    public class TenantStore : ITenantStore, ITransientDependency
    {
        private readonly IRepository<Tenant, int> _tenantRepository;

        public TenantStore(IRepository<Tenant, int> tenantRepository)
        {
            _tenantRepository = tenantRepository;
        }

        [UnitOfWork]
        public TenantInfo Find(int tenantId)
        {
            // Any number of matches beyond the first is ignored.
            return ToInfo(_tenantRepository.FirstOrDefault(t => t.Id == tenantId));
        }

        [UnitOfWork]
        public TenantInfo Find(string tenancyName)
        {
            return ToInfo(_tenantRepository.FirstOrDefault(t => t.TenancyName == tenancyName));
        }

        /// <summary>
        /// Copies only the id and tenancy name.
        /// </summary>
        private static TenantInfo ToInfo(Tenant tenant)
        {
            return tenant == null ? null : new TenantInfo(tenant.Id, tenant.TenancyName);
        }
    }
}
