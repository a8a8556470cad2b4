/*
 * Edit-form payload holding the role, the flat permission list and the names of the permissions
 * granted.
 */
using Abp.Application.Services.Dto;
using System.Collections.Generic;

namespace Mirero.Saas.Roles.Dto
{
    /// <summary>
    /// 原用户： GetRoleForEditOutput : IOutputDto
    /// 修改原因：覆盖
    /// </summary>
    public class GetRoleForEditOutput
    {
        public RoleEditDto Role { get; set; }

        public List<FlatPermissionDto> Permissions { get; set; }

        /// <summary>
        /// Granted permissions are referenced by name, not by Permissions entries.
        /// </summary>
        public List<string> GrantedPermissionNames { get; set; }
    }
}
