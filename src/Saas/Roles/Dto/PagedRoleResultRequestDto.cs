using Abp.Application.Services.Dto;

namespace Mirero.Saas.Roles.Dto
{
    /// <summary>
    /// 原用户： PagedResultRequestDto 
    /// 修改原因：替代原属性
    /// </summary>
    public class PagedRoleResultRequestDto : PagedResultRequestDto
    {
        /// <summary>
        /// 关键词搜索
        /// </summary>
        public string Keyword { get; set; }
    }
}
