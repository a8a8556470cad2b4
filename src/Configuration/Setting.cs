using Abp.Domain.Entities;

namespace Mirero.Configuration
{
    /// <summary>
    /// A setting value of the application (no tenant, no user), of a tenant, or of a user.
    /// </summary>
    public class Setting : Entity<long>
    {
        public int? TenantId { get; set; }

        public long? UserId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
