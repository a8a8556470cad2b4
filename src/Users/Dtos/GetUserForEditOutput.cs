/*
 * Edit-form payload for a user: profile picture id, the user, role entries as an array and the
 * names of organization units.
 */
using System;
using System.Collections.Generic;
using Mirero.Saas.Users.Dto;

namespace Mirero.Users.Dtos
{
    public class GetUserForEditOutput
    {
        /// <summary>
        /// 用户头像id
        /// 下载的话请调用 IProfileAppService.GetProfilePictureById
        /// </summary>
        public Guid? ProfilePictureId { get; set; }

        /// <summary>
        /// UserDto carries its own Roles list as well as the separate Roles array on this class.
        /// </summary>
        public UserDto User { get; set; }

        /// <summary>
        /// 用户角色
        /// </summary>
        public UserRoleDto[] Roles { get; set; }

        /// <summary>
        /// 授予用户的部门
        /// </summary>
        public List<string> MemberedOrganizationUnits { get; set; }
    }
}
