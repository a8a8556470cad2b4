/*
 * Role read model filled from the Role entity by AutoMapper. It keeps the same name limits as role
 * creation and adds granted permission names, timestamps and an int Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Abp.Application.Services.Dto;
using Abp.AutoMapper;
using Mirero.Saas.Authorization.Roles;

namespace Mirero.Saas.Roles.Dto
{
    [AutoMapFrom(typeof(Role))]
    public class RoleDto : EntityDto<int>
    {
        [Required]
        [StringLength(32)]
        public string Name { get; set; }
        [Required]
        [StringLength(64)]
        public string DisplayName { get; set; }
        public string NormalizedName { get; set; }
        public string Description { get; set; }
        public List<string> GrantedPermissions { get; set; }

        /// <summary>
        /// LastLoginTime is nullable, while CreationTime always holds a value.
        /// </summary>
        public DateTime? LastLoginTime { get; set; }

        public DateTime CreationTime { get; set; }
    }
}
