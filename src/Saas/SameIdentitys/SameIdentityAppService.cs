/*
 * Links accounts from different tenants into one identity group. A caller proves they own another
 * account by giving its password, and the service stores the caller's account and the new one
 * under a shared IdentityId, marking the newest link with IsLast. Every public method starts from
 * CurrentAccount, which finds the caller's row by session tenant (host as 0) and user; Group then
 * loads every row with that IdentityId. FindUser switches the tenant filter so users of any tenant
 * can be looked up. Every public method calls CurrentAccount, so each needs a signed-in session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Abp.Domain.Repositories;
using Abp.Domain.Uow;
using Abp.ObjectMapping;
using Abp.Runtime.Session;
using Abp.UI;
using Microsoft.AspNetCore.Identity;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.MultiTenancy;
using Mirero.Saas.SameIdentitys.Dto;
using Mirero.SaasCore.SameIdentitys;

namespace Mirero.Saas.SameIdentitys
{
    /// <summary>
    /// A singleton: it keeps no request state, and takes the session and the data on each call.
    /// </summary>
    [UnitOfWork]
    public class SameIdentityAppService : ISameIdentityAppService
    {
        private readonly IAbpSession _session;
        private readonly IUnitOfWorkManager _unitOfWorkManager;
        private readonly IObjectMapper _objectMapper;
        private readonly IRepository<WeltenexSameIdentityAccountDo, long> _accountRepository;
        private readonly IRepository<User, long> _userRepository;
        private readonly IRepository<Tenant, int> _tenantRepository;

        public SameIdentityAppService(IAbpSession session, IUnitOfWorkManager unitOfWorkManager, IObjectMapper objectMapper,
            IRepository<WeltenexSameIdentityAccountDo, long> accountRepository, IRepository<User, long> userRepository, IRepository<Tenant, int> tenantRepository)
        {
            _session = session;
            _unitOfWorkManager = unitOfWorkManager;
            _objectMapper = objectMapper;
            _accountRepository = accountRepository;
            _userRepository = userRepository;
            _tenantRepository = tenantRepository;
        }

        public async Task<List<WeltenexSameIdentityAccountDto>> AddSameAccountAsync(AddSameAccountDto inputDto)
        {
            var tenant = await _tenantRepository.FirstOrDefaultAsync(inputDto.TenantId);
            // Any one of user name, e-mail or phone may match, and the search runs only inside
            // inputDto.TenantId.
            var user = FindUser(inputDto.TenantId, u => u.UserName == inputDto.UserNameOrEmailOrPhone
                                                        || u.EmailAddress == inputDto.UserNameOrEmailOrPhone || u.PhoneNumber == inputDto.UserNameOrEmailOrPhone);
            // A missing tenant, a missing user and a wrong password all give the same message.
            // Only Failed is rejected, so SuccessRehashNeeded passes.
            if (tenant == null || user == null
                || new PasswordHasher<User>().VerifyHashedPassword(user, user.Password, inputDto.Password) == PasswordVerificationResult.Failed)
            {
                throw new UserFriendlyException("Invalid user name or password!");
            }

            var current = CurrentAccount();
            // This is the caller's first link, so the caller's own row is created under a new
            // IdentityId. Host users are stored with TenantId 0, the same value CurrentAccount
            // searches for.
            if (current == null)
            {
                var signedIn = FindUser(_session.TenantId, u => u.Id == _session.GetUserId());
                var signedInTenant = _session.TenantId == null ? null : await _tenantRepository.FirstOrDefaultAsync(_session.TenantId.Value);
                current = new WeltenexSameIdentityAccountDo
                {
                    IdentityId = Guid.NewGuid(), TenantId = _session.TenantId ?? 0, TenantName = signedInTenant?.TenancyName,
                    UserId = signedIn.Id, UserName = signedIn.UserName
                };
                await _accountRepository.InsertAsync(current);
                // The row is saved before Group runs, so the query below returns it.
                await _unitOfWorkManager.Current.SaveChangesAsync();
            }

            var accounts = Group(current.IdentityId);
            // An account already in the group reuses its row instead of getting a duplicate. This
            // includes the caller's own account.
            var added = accounts.FirstOrDefault(a => a.TenantId == tenant.Id && a.UserId == user.Id);
            if (added == null)
            {
                added = await _accountRepository.InsertAsync(new WeltenexSameIdentityAccountDo
                {
                    IdentityId = current.IdentityId, TenantId = tenant.Id, TenantName = tenant.TenancyName, UserId = user.Id, UserName = user.UserName
                });
                accounts.Add(added);
            }

            // Exactly one row of the group ends with IsLast true. Example: admin of tenant 1 links
            // lisi of tenant 2, so both rows share one IdentityId, lisi gets true and admin gets
            // false.
            accounts.ForEach(a => a.IsLast = a == added);
            await _unitOfWorkManager.Current.SaveChangesAsync();
            return _objectMapper.Map<List<WeltenexSameIdentityAccountDto>>(accounts);
        }

        public Task<List<WeltenexSameIdentityAccountDto>> GetSameIdentityAccountsAsync()
        {
            var current = CurrentAccount();
            // A caller with no row has no group, so an empty list is returned rather than null.
            var accounts = current == null ? new List<WeltenexSameIdentityAccountDo>() : Group(current.IdentityId);
            return Task.FromResult(_objectMapper.Map<List<WeltenexSameIdentityAccountDto>>(accounts));
        }

        public Task<bool> IsAccountAvailableAsync(int tenantId, long userId)
        {
            var current = CurrentAccount();
            var linked = current != null && Group(current.IdentityId).Any(a => a.TenantId == tenantId && a.UserId == userId);
            // This is true only when the account is in the caller's group and its user still
            // exists and is active. If the user is missing, the null-conditional gives null, which
            // is not true.
            return Task.FromResult(linked && FindUser(tenantId, u => u.Id == userId)?.IsActive == true);
        }

        public Task<WeltenexSameIdentityAccountDto> GetLastIdentityAccountAsync()
        {
            var current = CurrentAccount();
            // This is null when the caller has no group or no row carries IsLast.
            var last = current == null ? null : Group(current.IdentityId).FirstOrDefault(a => a.IsLast);
            return Task.FromResult(last == null ? null : _objectMapper.Map<WeltenexSameIdentityAccountDto>(last));
        }

        private WeltenexSameIdentityAccountDo CurrentAccount()
        {
            // Host sessions map to 0, matching how AddSameAccountAsync stores host accounts.
            // GetUserId needs a signed-in user.
            var tenantId = _session.TenantId ?? 0;
            var userId = _session.GetUserId();
            return _accountRepository.FirstOrDefault(a => a.TenantId == tenantId && a.UserId == userId);
        }

        private List<WeltenexSameIdentityAccountDo> Group(Guid identityId)
        {
            return _accountRepository.GetAllList(a => a.IdentityId == identityId);
        }

        private User FindUser(int? tenantId, System.Linq.Expressions.Expression<Func<User, bool>> predicate)
        {
            // The unit of work's tenant filter is set to tenantId for the query. Disposing the
            // scope restores the previous tenant, so the query must finish inside the using.
            using (_unitOfWorkManager.Current.SetTenantId(tenantId))
            {
                return _userRepository.FirstOrDefault(predicate);
            }
        }
    }
}
