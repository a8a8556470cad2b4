using Abp.Auditing;
using System.ComponentModel.DataAnnotations;

namespace Mirero.UserManagement.Users.Dtos
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public class ModifyPasswordInput
    {
        /// <summary>
        /// 用户Id,只容许从缓存中取
        /// </summary>
        public virtual int UserId { get; set; }

        /// <summary>
        /// 当前密码
        /// </summary>
        [DisableAuditing]
        public virtual string CurrentPassword { get; set; }

        /// <summary>
        /// 新密码
        /// </summary>
        [Required]
        [DisableAuditing]
        public virtual string NewPassword { get; set; }

        /// <summary>
        /// 确认密码
        /// </summary>
        [Required]
        [DisableAuditing]
        public virtual string ConfirmPassword { get; set; }
    }
}
