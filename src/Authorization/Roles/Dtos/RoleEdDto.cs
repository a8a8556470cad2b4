/*
 * Holds the editable role fields: a nullable Id, a required DisplayName and an IsDefault flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Mirero.Authorization.Roles.Dtos
{
    public class RoleEdDto
    {
        public int? Id { get; set; }

        [Required]
        public string DisplayName { get; set; }

        public bool IsDefault { get; set; }
    }
}
