using System.Collections.Generic;
using System.Threading.Tasks;
using Mirero.Framework.BillPushed.Dto;
using Mirero.Saas.BillPushed.Domain;

namespace Mirero.Framework.BillPushed
{
    /// <summary>
    /// IMgUpperAndLower
    /// 单据上下游引用接口
    /// </summary> 
    public interface IMgUpperAndLower
    {
        /// <summary>
        /// 获取下游引用
        /// LinkDownBase
        /// </summary>
        /// <param name="input">查询条件dto</param>
        /// <returns>下游引用的List</returns>
        Task<List<global::Saas.BillPushed.Domain.LinkDownBase>> GetLowerReachesAsync(EditQueryPageRequestUpperAndLowerDto input);

        /// <summary>
        /// 获取上游引用
        /// LinkUpBase
        /// </summary>
        /// <param name="input">查询条件dto</param>
        /// <returns>上游引用的List</returns>
        Task<List<LinkUpBase>> GetUpperReachesAsync(EditQueryPageRequestUpperAndLowerDto input);
    }
}
