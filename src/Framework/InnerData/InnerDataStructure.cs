/*
 * Configuration DTOs keyed by an int Id. There is a paged query with no extra fields, a full entry
 * view with module, bill, key, value and value-type metadata, and two inputs that carry only a
 * value.
 */
using Abp.Application.Services.Dto;
using Saas.Application.Services.Dto;

namespace Mirero.Framework.InnerData
{
    /// <summary>
    /// 配置分页
    /// </summary>
    public class EditQueryPageRequestWeltenexConfigureDto : PagedSortingResultRequestDto
    {

    }

    public class WeltenexConfigureDto : EntityDto<int>
    {
        public string Module { get; set; }
        public string BillName { get; set; }
        public virtual string Title { get; set; }

        public virtual string Key { get; set; }

        public virtual string Value { get; set; }

        public virtual string ValueType { get; set; }

        public virtual string ValueTypeCode { get; set; }

        public virtual string ValueEnum { get; set; }

        public virtual string EnumType { get; set; }

        public virtual string Remark { get; set; }

    }

    /// <summary>
    /// SetConfValueDto and UpdateWeltenexConfigureDto have the same shape: an Id and a new Value.
    /// </summary>
    public class SetConfValueDto : EntityDto<int>
    {
        public virtual string Value { get; set; }
    }

    public class UpdateWeltenexConfigureDto : EntityDto<int>
    {
        public virtual string Value { get; set; }
    }
}
