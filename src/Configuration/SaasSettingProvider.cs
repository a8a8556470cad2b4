/*
 * Declares two ABP settings. UiTheme can be set by the application, a tenant or a user, and
 * clients can read it. UserQuota exists only at tenant scope.
 */
using System.Collections.Generic;
using Abp.Configuration;

namespace Mirero.Configuration
{
    public class SaasSettingProvider : SettingProvider
    {
        public const string UiTheme = "App.UiTheme";

        /// <summary>
        /// The bytes a tenant may store in files.
        /// </summary>
        public const string UserQuota = "App.UserQuota";

        public override IEnumerable<SettingDefinition> GetSettingDefinitions(SettingDefinitionProviderContext context)
        {
            // Defaults are strings that readers parse. The quota default is 1073741824 bytes (1024
            // × 1024 × 1024), which GetTenantUsableSize reads as a long.
            return new[]
            {
                new SettingDefinition(UiTheme, "red", scopes: SettingScopes.Application | SettingScopes.Tenant | SettingScopes.User, isVisibleToClients: true),
                new SettingDefinition(UserQuota, "1073741824", scopes: SettingScopes.Tenant)
            };
        }
    }
}
