using Abp.Domain.Entities;

namespace Mirero.EntityFrameworkCore.Saas.Users
{
    /// <summary>
    /// Links a user to one of its roles.
    /// </summary>
    public class UserRole : Entity<long>, IMayHaveTenant
    {
        public int? TenantId { get; set; }

        public long UserId { get; set; }

        public int RoleId { get; set; }
    }
}
