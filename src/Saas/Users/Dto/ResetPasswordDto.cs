/*
 * Admin password reset input: the admin's password, the target user id and the new password.
 */
using System.ComponentModel.DataAnnotations;

namespace Mirero.Saas.Users.Dto
{
    public class ResetPasswordDto
    {
        [Required]
        public string AdminPassword { get; set; }

        /// <summary>
        /// UserId is a long, so an omitted value arrives as 0 rather than failing Required.
        /// </summary>
        [Required]
        public long UserId { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        [Required]
        public string NewPassword { get; set; }
    }
}
