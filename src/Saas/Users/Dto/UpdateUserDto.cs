/*
 * User DTO with an added optional password, capped at 32 characters and excluded from audit logs.
 * It inherits every validation rule of UserDto.
 */
using Abp.Auditing;
using System.ComponentModel.DataAnnotations;
using Mirero.EntityFrameworkCore.Saas.Users;

namespace Mirero.Saas.Users.Dto
{
    public class UpdateUserDto : UserDto
    {
        /// <summary>
        /// 密码
        /// </summary>
        [StringLength(32)]
        [DisableAuditing]
        public string Password { get; set; }
    }
}
