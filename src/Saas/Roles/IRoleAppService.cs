/*
 * Role service built on ABP's generic async CRUD with int keys, adding filtered listing, an edit
 * view, the permission catalogue and deletion of several roles by id at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Mirero.Saas.Roles.Dto;

namespace Mirero.Saas.Roles
{
    public interface IRoleAppService : IAsyncCrudAppService<RoleDto, int, PagedRoleResultRequestDto, CreateRoleDto, RoleDto>
    {
        Task<ListResultDto<RoleListDto>> GetRolesAsync(GetRolesInput input);
        Task<GetRoleForEditOutput> GetRoleForEdit(EntityDto input);

        Task<ListResultDto<PermissionDto>> GetAllPermissions();
        Task BatchDeleteAsync(List<int> ids);
    }
}
