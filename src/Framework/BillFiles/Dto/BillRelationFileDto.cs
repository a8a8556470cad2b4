/*
 * Describes a file or folder attached to a bill, identified by BillType and BillId. The base DTO
 * adds a long Id and full audit fields.
 */
using Abp.Application.Services.Dto;
using System.ComponentModel.DataAnnotations;

namespace Mirero.Framework.BillFiles.Dto
{
    public class BillRelationFileDto:FullAuditedEntityDto<long>
    {
        /// <summary>
        /// TenantId is nullable, so a record may carry no tenant.
        /// </summary>
        public virtual int? TenantId { get; set; }

        public virtual string OssKey { get; set; }


        public virtual string BillType { get; set; }

        public virtual string BillId { get; set; }

        public virtual string FileName { get; set; }

        public virtual long FileSize { get; set; }

        public virtual string Path { get; set; }

        /// <summary>
        /// IsDir tells a folder entry apart from a file entry.
        /// </summary>
        public virtual bool IsDir { get; set; }
    }
}
