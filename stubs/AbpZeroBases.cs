// Stand-in for ABP Zero's entity bases (Abp.ZeroCore / Abp.Zero.Common), which are not served here.
// It holds only the length constants that the project's DTOs read.
namespace Abp.Authorization.Users
{
    public abstract class AbpUserBase
    {
        public const int MaxUserNameLength = 256;
        public const int MaxEmailAddressLength = 256;
        public const int MaxNameLength = 64;
        public const int MaxSurnameLength = 64;
        public const int MaxPasswordLength = 128;
    }
}

namespace Abp.MultiTenancy
{
    public abstract class AbpTenantBase
    {
        public const int MaxTenancyNameLength = 64;
        public const int MaxNameLength = 128;
        public const int MaxConnectionStringLength = 1024;
    }
}
