/*
 * Registered in SaasApplicationModule. These names are what RolePermission rows store and what
 * seeding grants, and the display texts are fixed rather than localized.
 */
using Abp.Authorization;
using Abp.Localization;

namespace Mirero.Saas.Authorization
{
    /// <summary>
    /// The program's permissions: Pages, with Pages.Users and Pages.Roles beneath it.
    /// </summary>
    public class SaasAuthorizationProvider : AuthorizationProvider
    {
        public override void SetPermissions(IPermissionDefinitionContext context)
        {
            var pages = context.CreatePermission("Pages", new FixedLocalizableString("Pages"));
            pages.CreateChildPermission("Pages.Users", new FixedLocalizableString("Users"));
            pages.CreateChildPermission("Pages.Roles", new FixedLocalizableString("Roles"));
        }
    }
}
