using Abp.Notifications;
using Saas.Notifications;
using System;

namespace Mirero.Saas.Notifications
{
    /// <summary>
    /// 查询单据通知输出Dto
    /// </summary>
    public class UserBusinessBillNotificationGetListOutputDto
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserNotificationId { get; set; }

        /// <summary>
        /// 消息状态
        /// </summary>
        public UserNotificationState State { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }

        #region 单据有关字段
        /// <summary>
        /// 基础数据
        /// </summary>
        public BillNotificationData billNotificationData { get; set; }

        
        #endregion
    }
}
