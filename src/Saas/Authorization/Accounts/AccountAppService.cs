/*
 * Answers whether a tenancy name is usable, and registers a new active user under the session's
 * tenant.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Domain.Repositories;
using Microsoft.AspNetCore.Identity;
using Mirero.Saas.Authorization.Accounts.Dto;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.MultiTenancy;

namespace Mirero.Saas.Authorization.Accounts
{
    public class AccountAppService : ApplicationService, IAccountAppService
    {
        private readonly IRepository<Tenant, int> _tenantRepository;
        private readonly IRepository<User, long> _userRepository;

        public AccountAppService(IRepository<Tenant, int> tenantRepository, IRepository<User, long> userRepository)
        {
            _tenantRepository = tenantRepository;
            _userRepository = userRepository;
        }

        public async Task<IsTenantAvailableOutput> IsTenantAvailable(IsTenantAvailableInput input)
        {
            // Tenant is never tenant-filtered, so any tenant can be found here. Names are compared
            // exactly, and with duplicates the first match is used.
            var tenant = await _tenantRepository.FirstOrDefaultAsync(t => t.TenancyName == input.TenancyName);
            if (tenant == null)
            {
                return new IsTenantAvailableOutput(TenantAvailabilityState.NotFound);
            }

            // An inactive tenant's id is not returned; only the Available state carries it.
            if (!tenant.IsActive)
            {
                return new IsTenantAvailableOutput(TenantAvailabilityState.InActive);
            }

            return new IsTenantAvailableOutput(TenantAvailabilityState.Available, tenant.Id);
        }

        public async Task<RegisterOutput> Register(RegisterInput input)
        {
            var user = new User
            {
                TenantId = AbpSession.TenantId,
                Name = input.Name,
                Surname = input.Surname,
                UserName = input.UserName,
                EmailAddress = input.EmailAddress,
                IsActive = true
            };
            // Only the hash is kept in Password.
            user.Password = new PasswordHasher<User>().HashPassword(user, input.Password);
            // The insert is only tracked here and is written when the request's unit of work
            // completes.
            await _userRepository.InsertAsync(user);

            // CanLogin is always true, because IsActive was set to true above.
            return new RegisterOutput { CanLogin = user.IsActive };
        }
    }
}
