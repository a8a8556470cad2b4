using System.ComponentModel.DataAnnotations;
using Abp.Auditing;
using Abp.Authorization.Users;
using Mirero.EntityFrameworkCore.Saas.Users;
using Mirero.Saas.Authorization.Users;
using Abp.Extensions;
using Abp.Runtime.Validation;

namespace Mirero.Saas.Users.Dto
{
    /// <summary>
    /// 创建用户输入模型
    /// </summary>
    public class CreateUserDto : IShouldNormalize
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
        /// 角色
        /// </summary>
        public string[] RoleNames { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [Required]
        [StringLength(32)]
        [DisableAuditing]
        public string Password { get; set; }


        /// <summary>
        /// Normalizes this model after validation.
        /// </summary>
        public void Normalize()
        {
            // ABP runs Normalize after validation, so a null RoleNames is never rejected. It is
            // turned into an empty array here.
            if (RoleNames == null)
            {
                // From here on, code can loop over RoleNames without checking for null.
                RoleNames = new string[0];
            }
        }
    }
}
