/*
 * A DTO type that declares no members and carries no data.
 */
namespace Mirero.Saas.Users.Dto
{
    public class UserRoleDto
    {
    }
}
