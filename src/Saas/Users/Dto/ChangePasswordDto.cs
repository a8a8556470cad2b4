/*
 * Password change input; both the current and the new password must be present.
 */
using System.ComponentModel.DataAnnotations;

namespace Mirero.Saas.Users.Dto
{
    public class ChangePasswordDto
    {
        [Required]
        public string CurrentPassword { get; set; }

        [Required]
        public string NewPassword { get; set; }
    }
}
