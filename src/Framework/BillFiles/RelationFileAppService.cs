/*
 * Reports the current tenant's file quota alongside the bytes its stored files use.
 */
using System.Linq;
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Configuration;
using Abp.Domain.Repositories;
using Abp.Runtime.Session;
using Mirero.Configuration;
using Mirero.Framework.BillFiles;
using Mirero.Saas.BillFiles.Dto;

namespace Framework.BillFiles
{
    public class RelationFileAppService : ApplicationService, IRelationFileAppService
    {
        private readonly IRepository<BillRelationFile, long> _fileRepository;

        public RelationFileAppService(IRepository<BillRelationFile, long> fileRepository)
        {
            _fileRepository = fileRepository;
        }

        public async Task<FileUseSizeDto> GetTenantUsableSize()
        {
            // Count holds the quota setting and Size the sum of FileSize over rows that are not
            // folders and not deleted. AbpSession.GetTenantId throws when there is no tenant. The
            // IMayHaveTenant filter narrows the sum to the current tenant while that filter is on.
            // The context has no soft-delete filter, so IsDeleted is checked here.
            return new FileUseSizeDto
            {
                Count = await SettingManager.GetSettingValueForTenantAsync<long>(SaasSettingProvider.UserQuota, AbpSession.GetTenantId()),
                Size = _fileRepository.GetAll().Where(f => !f.IsDir && !f.IsDeleted).Sum(f => f.FileSize)
            };
        }
    }
}
