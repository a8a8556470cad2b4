/*
 * User service on ABP's generic async CRUD with long keys and separate create and update DTOs,
 * plus activation toggles, password change and language change.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Mirero.Saas.Users.Dto;

namespace Mirero.Saas.Users
{
    public interface IUserAppService : IAsyncCrudAppService<UserDto, long, PagedUserResultRequestDto, CreateUserDto, UpdateUserDto>
    {
        Task DeActivate(EntityDto<long> user);
        Task Activate(EntityDto<long> user);
        Task<bool> ChangePassword(ChangePasswordDto input);
        Task ChangeLanguage(ChangeUserLanguageDto input);
    }
}
