/*
 * Create-or-update user shape: a nullable Id, a required UserChName of up to 256 characters,
 * optional email, phone and password, and a flag that forces a password change at next login.
 */
using Abp.Application.Services.Dto;
using Abp.Auditing;
using Abp.Authorization.Users;
using Abp.AutoMapper;
using Mirero.EntityFrameworkCore.Saas.Users;
using System.ComponentModel.DataAnnotations;

namespace Mirero.Saas.Users.Dto
{
    public class UserCUDto
    {
        /// <summary>
        /// Id is nullable, so the same shape can carry a record with or without an id.
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [Required]
        [StringLength(256)]
        public string UserChName { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        [StringLength(AbpUserBase.MaxEmailAddressLength)]
        public string EmailAddress { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [StringLength(32)]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        [StringLength(32)]
        [DisableAuditing]
        public string Password { get; set; }
        /// <summary>
        /// 下次登录是否需要修改密码
        /// </summary>
        public bool NeedToChangeThePassword { get; set; }
    }
}
