/*
 * Names the UI theme to switch to; required, at most 32 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Mirero.Saas.Configuration.Dto
{
    public class ChangeUiThemeInput
    {
        [Required]
        [StringLength(32)]
        public string Theme { get; set; }
    }
}
