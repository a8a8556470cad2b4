using  Saas.Application.Services.Dto;

namespace Mirero.Saas.Users.Dto
{
    /// <summary>
    /// 查询分页模型
    /// </summary>
    public class PagedUserResultRequestDto: PagedSortingResultRequestDto
    {
        /// <summary>
        /// 关键词搜索
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 状态:空代表全部 true启用 false未启用
        /// </summary>
        public bool? IsActive { get; set; }
        /// <summary>
        /// 用户名搜索
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string UserChName { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string EmailAddress { get; set; }
    }
}
