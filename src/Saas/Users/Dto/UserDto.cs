/*
 * User read model mapped from the User entity by AutoMapper with a long Id. It carries names,
 * contact details, the active flag, login and creation times, role names, WeChat binding and role
 * entries.
 */
using Abp.Application.Services.Dto;
using Abp.Auditing;
using Abp.Authorization.Users;
using Abp.AutoMapper;
using AutoMapper;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Mirero.EntityFrameworkCore.Saas.Users;
using Mirero.Saas.Authorization.Users;

namespace Mirero.Saas.Users.Dto
{
    /// <summary>
    /// AutoMapFrom copies matching property names from User. Because UpdateUserDto inherits this
    /// class, its Required, EmailAddress and length rules also apply when that type is bound as
    /// input.
    /// </summary>
    [AutoMapFrom(typeof(User))]
    public class UserDto : EntityDto<long>
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [Required]
        [StringLength(64)]
        public virtual string UserChName { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [Required]
        [StringLength(64)]
        public string UserName { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [Required]
        [StringLength(32)]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        [Required]
        [EmailAddress]
        [StringLength(AbpUserBase.MaxEmailAddressLength)]
        public string EmailAddress { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// 完整名字 格式：名 + 姓
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 上次登录时间
        /// </summary>
        public DateTime? LastLoginTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }

        /// <summary>
        /// 角色名集合
        /// </summary>
        public string[] RoleNames { get; set; }


        /// <summary>
        /// IsBindWeChat and WeChatNickName describe the user's WeChat binding.
        /// </summary>
        public bool IsBindWeChat { get; set; }

        public string WeChatNickName { get; set; }
        /// <summary>
        /// IgnoreMap keeps AutoMapper from filling Roles from the entity. It starts as an empty
        /// list, and whoever builds the DTO fills it.
        /// </summary>
        [IgnoreMap]
        public List<UserRoleDto> Roles { get; set; } = new List<UserRoleDto>();

    }
}
