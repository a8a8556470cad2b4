/*
 * Minimal tenant identity mapped from the Tenant entity: the default int Id, TenancyName and Name.
 */
using Abp.Application.Services.Dto;
using Abp.AutoMapper;
using Mirero.Saas.MultiTenancy;

namespace Mirero.Saas.Sessions.Dto
{
    [AutoMapFrom(typeof(Tenant))]
    public class TenantLoginInfoDto : EntityDto
    {
        /// <summary>
        /// 租户名
        /// </summary>
        public string TenancyName { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
    }
}
