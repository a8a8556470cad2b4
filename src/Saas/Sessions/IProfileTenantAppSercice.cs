/*
 * Fetches the current tenant's profile as a DTO, asynchronously.
 */
using System.Threading.Tasks;
using Mirero.Saas.Sessions.Dto;

namespace Mirero.Saas.Sessions
{
    public interface IProfileTenantAppSercice
    {
        Task<CurrentTenantProfileDto> GetCurrentTenantProfileAsync();
    }
}
