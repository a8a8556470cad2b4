/*
 * Application service exposing one async call that returns information about the current login.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Mirero.Saas.Sessions.Dto;

namespace Mirero.Saas.Sessions
{
    public interface ISessionAppService : IApplicationService
    {
        Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformations();
    }
}
