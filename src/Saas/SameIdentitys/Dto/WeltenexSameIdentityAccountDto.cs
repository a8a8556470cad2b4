using Abp.Application.Services.Dto;
using Abp.Auditing;
using Abp.Authorization.Users;
using Abp.AutoMapper;
using Mirero.SaasCore.SameIdentitys;
using System.ComponentModel.DataAnnotations;

namespace Mirero.Saas.SameIdentitys.Dto
{
    /// <summary>
    /// AddSameAccountDto
    /// 添加同一账户
    /// </summary>
    public class AddSameAccountDto
    {
        /// <summary>
        /// TenantId
        /// 租户Id
        /// </summary>
        public virtual int TenantId { get; set; }

        /// <summary>
        /// UserNameOrEmailOrPhone
        /// 账户
        /// </summary>
        [Required]
        [StringLength(AbpUserBase.MaxEmailAddressLength)]
        public string UserNameOrEmailOrPhone { get; set; }

        /// <summary>
        /// Required, and capped at ABP's maximum password length. DisableAuditing keeps this value
        /// out of the parameters ABP writes to its audit log. The account field above has a single
        /// cap, the e-mail address length, whether a user name, e-mail or phone is sent.
        /// </summary>
        [Required]
        [StringLength(AbpUserBase.MaxPasswordLength)]
        [DisableAuditing]
        public string Password { get; set; }

    }

    /// <summary>
    /// WeltenexSameIdentityAccountDto
    /// 同一账户Dto
    /// </summary>
    [AutoMapFrom(typeof(WeltenexSameIdentityAccountDo))]
    public class WeltenexSameIdentityAccountDto : EntityDto<long>
    {
        /// <summary>
        /// TenantId
        /// 租户Id
        /// </summary>
        public virtual int TenantId { get; set; }

        /// <summary>
        /// TenantName
        /// 租户名称
        /// </summary>
        public virtual string TenantName { get; set; }

        /// <summary>
        /// UserId
        /// </summary>
        public virtual long UserId { get; set; }

        /// <summary>
        /// UserName
        /// </summary>
        public virtual string UserName { get; set; }

        /// <summary>
        /// IsLast
        /// </summary>
        public virtual bool IsLast { get; set; }
    }
}
