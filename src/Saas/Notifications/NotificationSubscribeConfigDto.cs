using Abp.AutoMapper;

namespace Mirero.Saas.Notifications
{
    /// <summary>
    /// 消息类型订阅配置列表Dto
    /// </summary>
    public class NotificationSubscribeConfigDto
    {
        /// <summary>
        /// 消息类型名称
        /// </summary>
        public string NotificationTypeName { get; set; }

        /// <summary>
        /// 消息类型编号
        /// </summary>
        public string NotificationTypeNumber { get; set; }

        /// <summary>
        /// 业务模块名称
        /// </summary>
        public string BusinessModuleName { get; set; }
        /// <summary>
        /// 业务模块编号
        /// </summary>
        public string BusinessModuleNumber { get; set; }
        /// <summary>
        /// 业务单据名称
        /// </summary>
        public string BusinessBillName { get; set; }
        /// <summary>
        /// 业务单据编号
        /// </summary>
        public string BusinessBillNumber { get; set; }

        /// <summary>
        /// 事件名称
        /// </summary>
        public string BusinessFunctionName { get; set; }

        /// <summary>
        /// 事件编码
        /// </summary>
        public string BusinessFunctionNumber { get; set; }

        /// <summary>
        /// 通知标题
        /// </summary>
        public string NotificationSubjectKey { get; set; }

        /// <summary>
        /// 是否选中标记位
        /// </summary>
        public bool Selected { get; set; }


        /// <summary>
        /// UserId and TenantId tie each row to one user in one tenant. Selected is that user's flag
        /// for this notification type.
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// 租户Id
        /// </summary>
        public int TenantId { get; set; }
    }
}
