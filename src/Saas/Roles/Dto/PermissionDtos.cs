using Abp.Application.Services.Dto;
using Abp.AutoMapper;
using Mirero.Saas.Authorization.Roles;

namespace Mirero.Saas.Roles.Dto
{
    public class FlatPermissionDto
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }
    }

    public class PermissionDto : FlatPermissionDto
    {
    }

    [AutoMapFrom(typeof(Role))]
    public class RoleListDto : EntityDto
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public bool IsStatic { get; set; }

        public bool IsDefault { get; set; }
    }
}
