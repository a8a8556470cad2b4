/*
 * Lets a caller change the UI theme, returning no value on completion.
 */
using System.Threading.Tasks;
using Mirero.Saas.Configuration.Dto;

namespace Mirero.Saas.Configuration
{
    public interface IConfigurationAppService
    {
        Task ChangeUiTheme(ChangeUiThemeInput input);
    }
}
