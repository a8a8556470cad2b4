using Mirero.Saas.Roles.Dto;

namespace Mirero.Saas.Sessions.Dto
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class CurrentUserProfileDto
    {
        /// <summary>
        /// Id is an int here, while UserDto uses a long Id.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 登录名
        /// </summary>
        public virtual string UserName { get; set; }
       
        public virtual string UserChName { get; set; }

        /// <summary>
        /// 租户名
        /// </summary>
        public string TenancyName { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string PhoneNumber { get; set; }


        /// <summary>
        /// 是否绑定微信
        /// </summary>
        public bool IsBindWechat { get; set; }
        /// <summary>
        /// 微信名称
        /// </summary>
        public string wechatName { get; set; }

        /// <summary>
        /// The role comes in the same shape used for role editing: the role, its permission entries
        /// and the granted names.
        /// </summary>
        public GetRoleForEditOutput role { get; set; }
    }
}
