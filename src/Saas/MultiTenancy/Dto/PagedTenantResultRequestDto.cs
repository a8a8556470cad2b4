/*
 * Tenant paging request with keyword search and an optional nullable IsActive filter.
 */
using Abp.Application.Services.Dto;

namespace Mirero.Saas.MultiTenancy.Dto
{
    public class PagedTenantResultRequestDto : PagedResultRequestDto

    {
        /// <summary>
        /// 关键字搜索
        /// </summary>
        public string Keyword { get; set; }
        public bool? IsActive { get; set; }


    }
}
