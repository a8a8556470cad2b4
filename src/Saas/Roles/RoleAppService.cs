/*
 * Create, read, update and delete for roles on ABP's AsyncCrudAppService, treating a role's
 * permission rows as one list of names. Reads load Permissions eagerly through GetAllIncluding, so
 * mapping and edits work on the loaded rows. Writes replace the whole set through SetPermissions.
 * Create and Update save the unit of work before mapping, so the returned DTO has generated ids
 * and the final permission list. Reads are tenant-filtered through Role's IMayHaveTenant.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Application.Services.Dto;
using Abp.Authorization;
using Abp.Domain.Entities;
using Abp.Domain.Repositories;
using Abp.Extensions;
using Abp.Linq.Extensions;
using Mirero.Saas.Authorization.Roles;
using Mirero.Saas.Roles.Dto;

namespace Mirero.Saas.Roles
{
    public class RoleAppService : AsyncCrudAppService<Role, RoleDto, int, PagedRoleResultRequestDto, CreateRoleDto, RoleDto>, IRoleAppService
    {
        private readonly IPermissionManager _permissionManager;

        public RoleAppService(IRepository<Role, int> repository, IPermissionManager permissionManager)
            : base(repository)
        {
            _permissionManager = permissionManager;
        }

        public override async Task<RoleDto> CreateAsync(CreateRoleDto input)
        {
            var role = ObjectMapper.Map<Role>(input);
            // Permission rows take the mapped role's TenantId. When that is null, ApplyConcepts
            // fills both the role and its rows from the current tenant on insert.
            SetPermissions(role, input.GrantedPermissions);
            await Repository.InsertAsync(role);
            // Saving here gives role.Id a value before the DTO is built.
            await CurrentUnitOfWork.SaveChangesAsync();
            return MapToEntityDto(role);
        }

        public override async Task<RoleDto> UpdateAsync(RoleDto input)
        {
            var role = await GetEntityByIdAsync(input.Id);
            // Maps onto the tracked role. CreationTime is skipped by the module's map, so the
            // insert stamp survives.
            ObjectMapper.Map(input, role);
            // A null list keeps the current grants. An empty list removes them all.
            if (input.GrantedPermissions != null)
            {
                SetPermissions(role, input.GrantedPermissions);
            }

            await CurrentUnitOfWork.SaveChangesAsync();
            return MapToEntityDto(role);
        }

        public async Task BatchDeleteAsync(List<int> ids)
        {
            // Deletes each id in turn. EfCoreRepository skips ids that match no role.
            foreach (var id in ids)
            {
                await Repository.DeleteAsync(id);
            }
        }

        public Task<ListResultDto<RoleListDto>> GetRolesAsync(GetRolesInput input)
        {
            // With Permission "Pages.Users", only roles holding a row of that name return. A blank
            // value returns every role visible to the tenant filter.
            var roles = Repository.GetAllIncluding(r => r.Permissions)
                .WhereIf(!input.Permission.IsNullOrWhiteSpace(), r => r.Permissions.Any(p => p.Name == input.Permission))
                .ToList();
            return Task.FromResult(new ListResultDto<RoleListDto>(ObjectMapper.Map<List<RoleListDto>>(roles)));
        }

        public async Task<GetRoleForEditOutput> GetRoleForEdit(EntityDto input)
        {
            var role = await GetEntityByIdAsync(input.Id);
            // Permissions lists every defined permission, and GrantedPermissionNames lists those
            // the role holds, so a client can mark the ticked ones.
            return new GetRoleForEditOutput
            {
                Role = ObjectMapper.Map<RoleEditDto>(role),
                Permissions = ObjectMapper.Map<List<FlatPermissionDto>>(_permissionManager.GetAllPermissions()),
                GrantedPermissionNames = role.Permissions.Select(p => p.Name).ToList()
            };
        }

        public Task<ListResultDto<PermissionDto>> GetAllPermissions()
        {
            return Task.FromResult(new ListResultDto<PermissionDto>(ObjectMapper.Map<List<PermissionDto>>(_permissionManager.GetAllPermissions())));
        }

        protected override IQueryable<Role> CreateFilteredQuery(PagedRoleResultRequestDto input)
        {
            // A keyword matches when it appears in Name, DisplayName or Description.
            return Repository.GetAllIncluding(r => r.Permissions)
                .WhereIf(!input.Keyword.IsNullOrWhiteSpace(), r => r.Name.Contains(input.Keyword) || r.DisplayName.Contains(input.Keyword)
                                                                    || r.Description.Contains(input.Keyword));
        }

        protected override Task<Role> GetEntityByIdAsync(int id)
        {
            // Throws EntityNotFoundException instead of returning null. Permissions are included
            // because SetPermissions and MapToEntityDto both read them.
            return Task.FromResult(Repository.GetAllIncluding(r => r.Permissions).FirstOrDefault(r => r.Id == id)
                                   ?? throw new EntityNotFoundException(typeof(Role), id));
        }

        protected override RoleDto MapToEntityDto(Role role)
        {
            var roleDto = base.MapToEntityDto(role);
            // Fills GrantedPermissions from the loaded rows after the base mapping.
            roleDto.GrantedPermissions = role.Permissions.Select(p => p.Name).ToList();
            return roleDto;
        }

        private static void SetPermissions(Role role, List<string> permissionNames)
        {
            // EF Core deletes the cleared rows as orphans of the required RoleId link when the
            // context saves. With grants ["Pages", "Pages.Users"] and input ["Pages.Roles"], one
            // row remains. Duplicate names in the input become duplicate rows.
            role.Permissions.Clear();
            role.Permissions.AddRange(permissionNames.Select(name => new RolePermission { TenantId = role.TenantId, Name = name }));
        }
    }
}
