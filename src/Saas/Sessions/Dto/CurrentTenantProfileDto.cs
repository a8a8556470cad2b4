using System;

namespace Mirero.Saas.Sessions.Dto
{
    /// <summary>
    /// 当前租户信息
    /// </summary>
    public class CurrentTenantProfileDto
    {
        /// <summary>
        /// 租户名
        /// </summary>
        public string TenancyName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// 是否试用期
        /// </summary>
        public virtual bool IsInTrialPeriod { get; set; }

        /// <summary>
        /// 试用期结束时间
        /// </summary>
        public virtual DateTime? TrialPeriodEndUtc { get; set; }
        /// <summary>
        /// 订阅结束时间
        /// </summary>
        public virtual DateTime? SubscriptionEndUtc { get; set; }

    }
}
