/*
 * Defines a chain of account verification inputs. It starts with tenant and user name, then adds
 * email, phone, delivery method and code, then a new password with confirmation, at which step the
 * code becomes required.
 */
using Abp.Application.Services.Dto;
using Abp.Auditing;
using Abp.AutoMapper;
using Mirero.UserManagerment.Users.UserNotifications;
using Mirero.Saas.Users;
using Mirero.Saas.Users.Dto;
using System.ComponentModel.DataAnnotations;

namespace Mirero.UserManagement.Users.Dtos
{
    public class VerifyAccountInput
    {
        /// <summary>
        /// 租户名称
        /// </summary>
        [Required]
        public virtual string TenantName { get; set; }
        /// <summary>
        /// 登录名
        /// </summary>
        [Required]
        public virtual string UserName { get; set; }
        
    }

    /// <summary>
    /// When present, Phone must be 1 followed by exactly ten digits, 11 in all; a ten-digit value
    /// fails. RegularExpression treats null or empty as valid, so Phone stays optional.
    /// </summary>
    public class VerifyInput : VerifyAccountInput
    {
        /// <summary>
        /// 邮箱
        /// </summary>
        public virtual string EmailAddress { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        [RegularExpression("^1[0-9]{10}$",ErrorMessage ="手机号不正确")]
        public virtual string Phone { get; set; }
        /// <summary>
        /// 发送验证码的方式  0:缓存到内存 1:发送到邮箱 2:发送到手机
        /// </summary>
        public virtual TransmissionType TransmissionType { get; set; }
        /// <summary>
        /// 发送的验证码
        /// </summary>
        public virtual string Code { get; set; }
    }

    /// <summary>
    /// Final step of the chain; it inherits tenant, user name, contact and delivery fields.
    /// </summary>
    public class ChangeNewPassword : VerifyInput
    {
        /// <summary>
        /// NewPassword and ConfirmPassword are both required and kept out of audit logs. Nothing
        /// here checks that they match.
        /// </summary>
        [Required]
        [DisableAuditing]
        public string NewPassword { get; set; }

        [Required]
        [DisableAuditing]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// Overriding Code only to add Required makes a code mandatory at this step, while
        /// VerifyInput leaves it optional.
        /// </summary>
        [Required]
        public override string Code { get; set; }
    }
}
