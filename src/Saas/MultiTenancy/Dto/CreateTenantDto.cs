/*
 * Input for creating a tenant. TenancyName, Name and AdminEmailAddress are required, and each
 * string is capped at the ABP base-class maximum length.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Abp.Authorization.Users;
using Abp.MultiTenancy;
using Mirero.Saas.Authorization.Users;
using Mirero.Saas.MultiTenancy;

namespace Mirero.Saas.MultiTenancy.Dto
{
    public class CreateTenantDto
    {
        [Required]
        [StringLength(AbpTenantBase.MaxTenancyNameLength)]
        public string TenancyName { get; set; }

        [Required]
        [StringLength(AbpTenantBase.MaxNameLength)]
        public string Name { get; set; }

        [Required]
        [StringLength(AbpUserBase.MaxEmailAddressLength)]
        public string AdminEmailAddress { get; set; }

        /// <summary>
        /// ConnectionString is optional; only its length is limited.
        /// </summary>
        [StringLength(AbpTenantBase.MaxConnectionStringLength)]
        public string ConnectionString { get; set; }

        /// <summary>
        /// IsActive is false when the request omits it.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// In trial period or not.
        /// </summary>
        public virtual bool IsInTrialPeriod { get; set; }

        /// <summary>
        /// SubscriptionEndUtc may be null, meaning no end time is given.
        /// </summary>
        public virtual DateTime? SubscriptionEndUtc { get; set; }
    }
}
