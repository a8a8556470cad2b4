using Abp.Notifications;
using Newtonsoft.Json;
using System;

namespace Mirero.Saas.Notifications.Dtos
{
    /// <summary>
    /// 通知消息
    /// </summary>
    public class NotificationMsgDto
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public virtual Guid Id { get; set; }

        /// <summary>
        /// 消息状态
        /// </summary>
        public virtual UserNotificationState State { get; set; }

        /// <summary>
        /// 消息标题
        /// </summary>
        public virtual string Title { get; set; }

        /// <summary>
        /// 重定向url
        /// </summary>
        public virtual string RedirectUrl { get; set; }

        /// <summary>
        /// Message and CreationTime are not virtual, unlike the fields above, so a subclass cannot
        /// override them.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreationTime { get; set; }
    }
}
