/*
 * A tenant DTO with no properties.
 */
namespace Mirero.Saas.MultiTenancy.Dto
{
    public class TenantDto
    {
    }
}
