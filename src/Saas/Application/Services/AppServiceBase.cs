/*
 * An empty marker interface and thin subclasses that make ABP's service and DTO base types
 * available under this program's namespaces. They add no members.
 */
using Abp.Application.Services;

namespace Saas.Application.Services
{
    public interface IAppServiceBase : IApplicationService
    {
    }
}

namespace Saas.Application.Services.Dto
{
    public class PagedSortingResultRequestDto : Abp.Application.Services.Dto.PagedAndSortedResultRequestDto
    {
    }
}

namespace Saas.Application.Services.Dtos
{
    /// <summary>
    /// Carries the same audit fields as ABP's FullAuditedEntityDto, with no additions.
    /// </summary>
    public class FullAuditedEntityDto<TPrimaryKey> : Abp.Application.Services.Dto.FullAuditedEntityDto<TPrimaryKey>
    {
    }

    public class CreationAuditedEntityDto<TPrimaryKey> : Abp.Application.Services.Dto.CreationAuditedEntityDto<TPrimaryKey>
    {
    }
}
