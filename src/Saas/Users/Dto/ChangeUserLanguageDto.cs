/*
 * Request to switch the user's language by name; the name is required.
 */
using System.ComponentModel.DataAnnotations;

namespace Mirero.Saas.Users.Dto
{
    public class ChangeUserLanguageDto
    {
        [Required]
        public string LanguageName { get; set; }
    }
}
