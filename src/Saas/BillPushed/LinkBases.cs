using Abp.Domain.Entities;

namespace Saas.BillPushed.Domain
{
    /// <summary>
    /// A link from a source bill to a bill pushed down from it.
    /// </summary>
    public class LinkDownBase : Entity, IMustHaveTenant
    {
        public int TenantId { get; set; }

        public string SourceName { get; set; }

        public int SourceId { get; set; }

        public string TargetName { get; set; }

        public int TargetId { get; set; }
    }
}

namespace Mirero.Saas.BillPushed.Domain
{
    /// <summary>
    /// A link from a target bill up to the bill it was pushed from.
    /// </summary>
    public class LinkUpBase : Entity, IMustHaveTenant
    {
        public int TenantId { get; set; }

        public string SourceName { get; set; }

        public int SourceId { get; set; }

        public string TargetName { get; set; }

        public int TargetId { get; set; }
    }
}
