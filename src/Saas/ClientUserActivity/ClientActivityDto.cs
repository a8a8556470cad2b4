namespace Mirero.Saas.ClientUserActivity
{
    /// <summary>
	/// ClientActivityDto
	/// 客户端用户活动记录ClientActivityDto
	/// </summary>
    public class ClientActivityDto
    {
        #region 数据转存基本字段

        /// <summary>
		/// 当前客户端Id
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
    }
}
