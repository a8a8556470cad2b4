using Abp.AutoMapper;
using Saas.Application.Services.Dtos;

namespace Mirero.Saas.ClientUserActivity
{
	/// <summary>
	/// UserClientActivityRecordDto
	/// 客户端用户活动记录(保留用户操作的重要节点)
	/// </summary>
    public class UserClientActivityRecordDto: CreationAuditedEntityDto<long>
    {
        #region 数据转存基本字段

        /// <summary>
		/// 租户
		/// </summary>
        public virtual int TenantId { get; set; }


        /// <summary>
        /// 租户名称（多次使用为规避租户表连接）
        /// </summary>
        public virtual string TenantName { get; set; }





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

        /// <summary>
        /// 租户名称
        /// (方便输出在租户表删除时依然可用)
        /// </summary>
        public virtual string TenancyName { get; set; }

    }
}
