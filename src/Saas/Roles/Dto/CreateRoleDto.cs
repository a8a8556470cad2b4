/*
 * Input for creating a role, mapped onto the Role entity by AutoMapper. Name and DisplayName are
 * required, capped at 32 and 64 characters.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Abp.Application.Services.Dto;
using Abp.AutoMapper;
using Mirero.Saas.Authorization.Roles;

namespace Mirero.Saas.Roles.Dto
{
    [AutoMapTo(typeof(Role))]
    public class CreateRoleDto
    {
        [Required]
        [StringLength(32)]
        public string Name { get; set; }
        /// <summary>
        /// 显示的名称
        /// </summary>
        [Required]
        [StringLength(64)]
        public string DisplayName { get; set; }
        public string NormalizedName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Permissions are given by name as strings.
        /// </summary>
        public List<string> GrantedPermissions { get; set; }

        /// <summary>
        /// The constructor sets GrantedPermissions to an empty list, so it is null only if a caller
        /// assigns null.
        /// </summary>
        public CreateRoleDto()
        {
            GrantedPermissions = new List<string>();
        }
    }
}
