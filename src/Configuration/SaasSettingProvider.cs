using System.Collections.Generic;
using Abp.Configuration;

namespace Mirero.Configuration
{
    public class SaasSettingProvider : SettingProvider
    {
        public const string UiTheme = "App.UiTheme";

        public override IEnumerable<SettingDefinition> GetSettingDefinitions(SettingDefinitionProviderContext context)
        {
            return new[]
            {
                new SettingDefinition(UiTheme, "red", scopes: SettingScopes.Application | SettingScopes.Tenant | SettingScopes.User, isVisibleToClients: true)
            };
        }
    }
}
