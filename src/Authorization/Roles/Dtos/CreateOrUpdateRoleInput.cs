/*
 * Pairs a role's editable fields with the names of the permissions to grant it, and validation
 * requires both.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Mirero.Authorization.Roles.Dtos
{
    public class CreateOrUpdateRoleInput
    {
        [Required]
        public RoleEdDto Role { get; set; }

        [Required]
        public List<string> GrantedPermissionNames { get; set; }
    }
}
