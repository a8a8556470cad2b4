using System.Threading.Tasks;
using Mirero.Saas.BillFiles.Dto;
using Saas.Application.Services;

namespace Framework.BillFiles
{
    /// <summary>
    /// 文件管理Service
    /// </summary>
    public interface IRelationFileAppService : IAppServiceBase
    {
        /// <summary>
        /// 获取租户可用空间
        /// </summary>
        /// <returns>租户可用空间</returns>
        Task<FileUseSizeDto> GetTenantUsableSize();
    }
}
