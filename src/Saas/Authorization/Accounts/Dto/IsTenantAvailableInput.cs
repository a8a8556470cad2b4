/*
 * Input for the tenant-availability check; the name must be present and within the tenancy-name
 * length limit.
 */
using System.ComponentModel.DataAnnotations;
using Abp.MultiTenancy;

namespace Mirero.Saas.Authorization.Accounts.Dto
{
    public class IsTenantAvailableInput
    {
        [Required]
        [StringLength(AbpTenantBase.MaxTenancyNameLength)]
        public string TenancyName { get; set; }
    }
}
