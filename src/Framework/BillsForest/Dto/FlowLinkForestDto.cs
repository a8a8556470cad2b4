/*
 * Holds a flow link record: the flow id, the first and last bills, and the full relation between
 * them, plus a paged sorting request with no extra filters.
 */
using Saas.Application.Services.Dto;
using Saas.Application.Services.Dtos;

namespace Mirero.Framework.BillsForest.Dto
{
    /// <summary>
    /// "FlowLinkTreeView" Dto.
    /// </summary>
    public class FlowLinkForestDto : FullAuditedEntityDto<long>
    {
        public virtual string FlowId { get; set; }

        public virtual string FirstBillId { get; set; }

        public virtual string FirstBillName { get; set; }

        /// <summary>
        /// The whole relation between the first and last bill is held as a single string.
        /// </summary>
        public virtual string BillFullRelation { get; set; }

        public virtual string LastBillId { get; set; }

        public virtual string LastBillName { get; set; }


        /// <summary>
        /// Unlike the nullable tenant ids elsewhere, TenantId here is a plain int.
        /// </summary>
        public virtual int TenantId { get; set; }
    }



    /// <summary>
    ///  “FlowLinkTreeView” 分页Dto。
    /// </summary>
    public class FlowLinkForestPagedSortingResultRequestDto : PagedSortingResultRequestDto
    {
    }

}
