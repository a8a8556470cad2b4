/*
 * Builds the login information for the current request. Application data comes from this assembly,
 * and tenant and user are filled only when the session carries their ids.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Domain.Repositories;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.MultiTenancy;
using Mirero.Saas.Sessions.Dto;

namespace Mirero.Saas.Sessions
{
    public class SessionAppService : ApplicationService, ISessionAppService
    {
        private readonly IRepository<Tenant, int> _tenantRepository;
        private readonly IRepository<User, long> _userRepository;

        public SessionAppService(IRepository<Tenant, int> tenantRepository, IRepository<User, long> userRepository)
        {
            _tenantRepository = tenantRepository;
            _userRepository = userRepository;
        }

        public async Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformations()
        {
            var assembly = typeof(SessionAppService).Assembly;
            var output = new GetCurrentLoginInformationsOutput
            {
                Application = new ApplicationInfoDto
                {
                    Version = assembly.GetName().Version?.ToString(),
                    ReleaseDate = File.GetLastWriteTime(assembly.Location),
                    Features = new Dictionary<string, bool>()
                }
            };

            // A host session has no TenantId, so Tenant stays null.
            if (AbpSession.TenantId.HasValue)
            {
                output.Tenant = ObjectMapper.Map<TenantLoginInfoDto>(await _tenantRepository.GetAsync(AbpSession.TenantId.Value));
            }

            // This block runs after the tenant lookup so that TenancyName can be copied from it.
            // For a signed-in host user, TenancyName stays null.
            if (AbpSession.UserId.HasValue)
            {
                output.User = ObjectMapper.Map<CurrentUserProfileDto>(await _userRepository.GetAsync(AbpSession.UserId.Value));
                output.User.TenancyName = output.Tenant?.TenancyName;
            }

            return output;
        }
    }
}
