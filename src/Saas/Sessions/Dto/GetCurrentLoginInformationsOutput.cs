/*
 * Holds the application, user and tenant data. SessionAppService leaves user and tenant null when
 * the session lacks them.
 */
namespace Mirero.Saas.Sessions.Dto
{
    public class GetCurrentLoginInformationsOutput
    {
        public ApplicationInfoDto Application { get; set; }

        public CurrentUserProfileDto User { get; set; }

        public TenantLoginInfoDto Tenant { get; set; }
    }
}
