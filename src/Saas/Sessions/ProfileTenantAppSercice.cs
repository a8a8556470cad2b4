/*
 * Returns the profile of the session's tenant, mapped from the Tenant entity.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Domain.Repositories;
using Abp.Runtime.Session;
using Mirero.Saas.MultiTenancy;
using Mirero.Saas.Sessions.Dto;

namespace Mirero.Saas.Sessions
{
    public class ProfileTenantAppSercice : ApplicationService, IProfileTenantAppSercice
    {
        private readonly IRepository<Tenant, int> _tenantRepository;

        public ProfileTenantAppSercice(IRepository<Tenant, int> tenantRepository)
        {
            _tenantRepository = tenantRepository;
        }

        public async Task<CurrentTenantProfileDto> GetCurrentTenantProfileAsync()
        {
            // GetTenantId needs a tenant session, and GetAsync looks the tenant up by that id. A
            // host session or a missing tenant row makes this call fail.
            return ObjectMapper.Map<CurrentTenantProfileDto>(await _tenantRepository.GetAsync(AbpSession.GetTenantId()));
        }
    }
}
