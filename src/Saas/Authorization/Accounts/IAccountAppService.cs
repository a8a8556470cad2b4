/*
 * Account operations: checking a tenancy name's state and registering a new user, each
 * asynchronous.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Mirero.Saas.Authorization.Accounts.Dto;

namespace Mirero.Saas.Authorization.Accounts
{
    public interface IAccountAppService : IApplicationService
    {
        Task<IsTenantAvailableOutput> IsTenantAvailable(IsTenantAvailableInput input);

        Task<RegisterOutput> Register(RegisterInput input);
    }
}
