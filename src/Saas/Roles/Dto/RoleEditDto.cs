/*
 * Role fields for editing, mapped from the Role entity, with the same name and display-name caps
 * as creation. IsStatic is carried along with them.
 */
using System.ComponentModel.DataAnnotations;
using Abp.Application.Services.Dto;
using Abp.AutoMapper;
using Mirero.Saas.Authorization.Roles;

namespace Mirero.Saas.Roles.Dto
{
    [AutoMapFrom(typeof(Role))]
    public class RoleEditDto : EntityDto<int>
    {
        [Required]
        [StringLength(32)]
        public string Name { get; set; }
        [Required]
        [StringLength(64)]
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public bool IsStatic { get; set; }
    }
}
