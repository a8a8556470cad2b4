/*
 * AutoMapper targets for ABP permissions and roles. AutoMapFrom creates a map from the named type,
 * copying properties whose names match.
 */
using Abp.Application.Services.Dto;
using Abp.Authorization;
using Abp.AutoMapper;
using Mirero.Saas.Authorization.Roles;

namespace Mirero.Saas.Roles.Dto
{
    [AutoMapFrom(typeof(Permission))]
    public class FlatPermissionDto
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// Has the same fields as FlatPermissionDto, mapped from Permission as its own map.
    /// </summary>
    [AutoMapFrom(typeof(Permission))]
    public class PermissionDto : FlatPermissionDto
    {
    }

    /// <summary>
    /// Id comes from EntityDto; Permissions are not part of this list view.
    /// </summary>
    [AutoMapFrom(typeof(Role))]
    public class RoleListDto : EntityDto
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public bool IsStatic { get; set; }

        public bool IsDefault { get; set; }
    }
}
