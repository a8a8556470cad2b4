/*
 * Extends the flat permission shape with an integer Level carried alongside each permission.
 */
using Mirero.Saas.Roles.Dto;

namespace Mirero.Authorization.Permissions.Dtos
{
    public class FlatPermissionWithLevelDto : FlatPermissionDto
    {
        public int Level { get; set; }
    }
}
