/*
 * Handles user CRUD on top of ABP's AsyncCrudAppService. It hashes passwords, keeps the UserRole
 * rows in line with role names, and adds activation, password and language actions. Reads go
 * through GetEntityByIdAsync and CreateFilteredQuery, which both load Roles. MapToEntityDto turns
 * those role ids back into names for every returned DTO.
 */
using System.Linq;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;
using Abp.Domain.Repositories;
using Abp.Extensions;
using Abp.Linq.Extensions;
using Abp.Localization;
using Abp.Runtime.Session;
using Abp.UI;
using Microsoft.AspNetCore.Identity;
using Mirero.EntityFrameworkCore.Saas.Users;
using Mirero.Saas.Authorization.Roles;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.Users.Dto;

namespace Mirero.Saas.Users
{
    public class UserAppService : AsyncCrudAppService<User, UserDto, long, PagedUserResultRequestDto, CreateUserDto, UpdateUserDto>, IUserAppService
    {
        private readonly IRepository<Role, int> _roleRepository;
        /// <summary>
        /// One hasher, built with default options, serves every hash and verify in this service.
        /// </summary>
        private readonly PasswordHasher<User> _passwordHasher = new PasswordHasher<User>();

        public UserAppService(IRepository<User, long> repository, IRepository<Role, int> roleRepository)
            : base(repository)
        {
            _roleRepository = roleRepository;
        }

        public override async Task<UserDto> CreateAsync(CreateUserDto input)
        {
            var user = ObjectMapper.Map<User>(input);
            user.Password = _passwordHasher.HashPassword(user, input.Password);
            SetRoles(user, input.RoleNames);
            await Repository.InsertAsync(user);
            // Saved before mapping, so the returned DTO carries the Id assigned by the store.
            await CurrentUnitOfWork.SaveChangesAsync();
            return MapToEntityDto(user);
        }

        public override async Task<UserDto> UpdateAsync(UpdateUserDto input)
        {
            // The user is loaded with its Roles, so SetRoles below can clear the existing UserRole
            // rows.
            var user = await GetEntityByIdAsync(input.Id);
            ObjectMapper.Map(input, user);
            // An empty password keeps the stored hash.
            if (!input.Password.IsNullOrEmpty())
            {
                user.Password = _passwordHasher.HashPassword(user, input.Password);
            }

            // Null RoleNames leaves the roles alone, while an empty array removes them all.
            if (input.RoleNames != null)
            {
                SetRoles(user, input.RoleNames);
            }

            await CurrentUnitOfWork.SaveChangesAsync();
            return MapToEntityDto(user);
        }

        public async Task DeActivate(EntityDto<long> user)
        {
            // The entity is loaded by id and IsActive is set on it. Task.FromResult only wraps the
            // assignment to fit the async update delegate.
            await Repository.UpdateAsync(user.Id, entity => Task.FromResult(entity.IsActive = false));
        }

        public async Task Activate(EntityDto<long> user)
        {
            await Repository.UpdateAsync(user.Id, entity => Task.FromResult(entity.IsActive = true));
        }

        public async Task<bool> ChangePassword(ChangePasswordDto input)
        {
            var user = await Repository.GetAsync(AbpSession.GetUserId());
            // Only Failed rejects, so a hash that needs rehashing still counts as a match.
            if (_passwordHasher.VerifyHashedPassword(user, user.Password, input.CurrentPassword) == PasswordVerificationResult.Failed)
            {
                throw new UserFriendlyException("Your 'Existing Password' did not match the one on record.");
            }

            user.Password = _passwordHasher.HashPassword(user, input.NewPassword);
            return true;
        }

        public async Task ChangeLanguage(ChangeUserLanguageDto input)
        {
            // The language is stored as a per-user setting for the signed-in user.
            await SettingManager.ChangeSettingForUserAsync(AbpSession.ToUserIdentifier(), LocalizationSettingNames.DefaultLanguage, input.LanguageName);
        }

        protected override IQueryable<User> CreateFilteredQuery(PagedUserResultRequestDto input)
        {
            // Each WhereIf applies only when its input is given, and the filters combine with AND.
            // The Keyword matches if any of four fields contains it. Example: Keyword "li" with
            // IsActive true keeps active users whose user name, Chinese name, e-mail or phone
            // contains "li".
            return Repository.GetAllIncluding(u => u.Roles)
                .WhereIf(!input.Keyword.IsNullOrWhiteSpace(), u => u.UserName.Contains(input.Keyword) || u.UserChName.Contains(input.Keyword)
                                                                    || u.EmailAddress.Contains(input.Keyword) || u.PhoneNumber.Contains(input.Keyword))
                .WhereIf(input.IsActive.HasValue, u => u.IsActive == input.IsActive)
                .WhereIf(!input.UserName.IsNullOrWhiteSpace(), u => u.UserName.Contains(input.UserName))
                .WhereIf(!input.UserChName.IsNullOrWhiteSpace(), u => u.UserChName.Contains(input.UserChName))
                .WhereIf(!input.PhoneNumber.IsNullOrWhiteSpace(), u => u.PhoneNumber.Contains(input.PhoneNumber))
                .WhereIf(!input.EmailAddress.IsNullOrWhiteSpace(), u => u.EmailAddress.Contains(input.EmailAddress));
        }

        protected override Task<User> GetEntityByIdAsync(long id)
        {
            // Roles are included for the mapping, and a missing id throws EntityNotFoundException.
            return Task.FromResult(Repository.GetAllIncluding(u => u.Roles).FirstOrDefault(u => u.Id == id)
                                   ?? throw new EntityNotFoundException(typeof(User), id));
        }

        protected override UserDto MapToEntityDto(User user)
        {
            // The role ids are read from the user's UserRole rows, then names are looked up in the
            // role repository. An id with no matching role there gives no name.
            var roleIds = user.Roles.Select(r => r.RoleId).ToList();
            var userDto = base.MapToEntityDto(user);
            userDto.RoleNames = _roleRepository.GetAll().Where(r => roleIds.Contains(r.Id)).Select(r => r.Name).ToArray();
            return userDto;
        }

        private void SetRoles(User user, string[] roleNames)
        {
            // The role set is replaced: existing rows are cleared, then one row is added per role
            // whose name is listed. Names with no matching role are skipped without error.
            user.Roles.Clear();
            foreach (var role in _roleRepository.GetAll().Where(r => roleNames.Contains(r.Name)).ToList())
            {
                user.Roles.Add(new UserRole { TenantId = user.TenantId, RoleId = role.Id });
            }
        }
    }
}
