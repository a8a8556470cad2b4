using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Mirero.Framework.BillFiles
{
    /// <summary>
    /// A stored file of a bill, or a folder (IsDir) in the same list.
    /// </summary>
    public class BillRelationFile : FullAuditedEntity<long>, IMayHaveTenant
    {
        public int? TenantId { get; set; }

        public string OssKey { get; set; }

        public string BillType { get; set; }

        public string BillId { get; set; }

        public string FileName { get; set; }

        public long FileSize { get; set; }

        public string Path { get; set; }

        public bool IsDir { get; set; }
    }
}
