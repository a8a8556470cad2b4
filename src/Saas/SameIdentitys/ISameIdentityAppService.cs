/*
 * Operations on linked accounts: adding one from a tenant id and credentials, listing them,
 * checking a tenant and user pair, and fetching the one marked last.
 */
using Abp.Dependency;
using Mirero.Saas.SameIdentitys.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mirero.Saas.SameIdentitys
{
    /// <summary>
    /// ABP registers implementations of this interface as singletons, one instance for the whole
    /// container.
    /// </summary>
    public interface ISameIdentityAppService: ISingletonDependency
    {
        /// <summary>
        /// 添加同一账户
        /// </summary>
        Task<List<WeltenexSameIdentityAccountDto>> AddSameAccountAsync(AddSameAccountDto inputDto);
        /// <summary>
        /// 获取
        /// </summary>
        Task<List<WeltenexSameIdentityAccountDto>> GetSameIdentityAccountsAsync();

        /// <summary>
        /// 账户是否可用
        /// </summary>
        Task<bool> IsAccountAvailableAsync(int tenantId,long userId);

        /// <summary>
        /// 获取最后一个同一账户
        /// </summary>
        Task<WeltenexSameIdentityAccountDto> GetLastIdentityAccountAsync();
    }
}
