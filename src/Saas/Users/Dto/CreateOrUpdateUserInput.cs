using System.ComponentModel.DataAnnotations;

namespace Mirero.Saas.Users.Dto
{
    /// <summary>
    /// 创建用户输入模型
    /// </summary>
    public class CreateOrUpdateUserInput
    {
        /// <summary>
        /// 用户
        /// </summary>

        public UserCUDto User { get; set; }

        /// <summary>
        /// 分配的角色名
        /// </summary>
        [Required]
        public string[] AssignedRoleNames { get; set; }
    }
}
