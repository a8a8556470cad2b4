/*
 * Uses the tenant DTO shape unchanged as update input.
 */
using Mirero.Saas.MultiTenancy;

namespace Mirero.Saas.MultiTenancy.Dto
{
    public class UpdateTenantDto : TenantDto
    {
    }
}
