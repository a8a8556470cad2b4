using Abp.Domain.Entities;

namespace Mirero.Saas.Authorization.Roles
{
    /// <summary>
    /// A permission granted to a role.
    /// </summary>
    public class RolePermission : Entity<long>, IMayHaveTenant
    {
        public int? TenantId { get; set; }

        public int RoleId { get; set; }

        public string Name { get; set; }
    }
}
