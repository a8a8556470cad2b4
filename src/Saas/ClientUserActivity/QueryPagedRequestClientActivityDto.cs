using System;
using System.ComponentModel.DataAnnotations;
using Saas.Application.Services.Dto;

namespace Mirero.Saas.ClientUserActivity
{
    /// <summary>
    /// QueryPagedRequestClientActivityDto
	/// 分页搜索请求QueryPagedRequestClientActivityDto
    /// </summary>
    public class QueryPagedRequestClientActivityDto : PagedSortingResultRequestDto
    {
        /// <summary>
		/// 开始时间（必选）
		/// </summary>
        [Required]
        public virtual DateTime StartTime { get; set; }

        /// <summary>
		/// 结束时间（必选）
		/// </summary>
        [Required]
        public virtual DateTime EndTime { get; set; }


        #region 数据转存基本字段

        /// <summary>
        ///  租户名称
        /// </summary>
        public virtual string TenancyName { get; set; }

        /// <summary>
        ///  用户名
        /// </summary>
        public virtual string UserName { get; set; }


        /// <summary>
		/// 客户端Id
		/// </summary>
        public virtual string ClientId { get; set; }
        #endregion


        /// <summary>
        /// 活动类型
        /// </summary>
        public virtual string ActivityType { get; set; }

        /// <summary>
        /// 记录节点(当前分割点)（如：当前页面地址）
        /// </summary>
        public virtual string RecordNode { get; set; }

        /// <summary>
        /// 描述说明
        /// </summary>
        public virtual string Remark { get; set; }

        /// <summary>
        /// 是否系统内部租户数据
        /// </summary>
        public virtual bool IsInner { get; set; }
    }
}
