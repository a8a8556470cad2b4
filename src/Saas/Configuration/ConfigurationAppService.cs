/*
 * Saves the signed-in user's chosen theme as a user-level UiTheme value, which SettingStore keeps
 * under that user's ids.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Runtime.Session;
using Mirero.Configuration;
using Mirero.Saas.Configuration.Dto;

namespace Mirero.Saas.Configuration
{
    public class ConfigurationAppService : ApplicationService, IConfigurationAppService
    {
        public async Task ChangeUiTheme(ChangeUiThemeInput input)
        {
            await SettingManager.ChangeSettingForUserAsync(AbpSession.ToUserIdentifier(), SaasSettingProvider.UiTheme, input.Theme);
        }
    }
}
