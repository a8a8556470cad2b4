/*
 * Paged and sorted query for the files linked to one bill, identified by the required BillName and
 * BillId and narrowed by Path. Path defaults to "/", so a request that omits it still satisfies
 * Required.
 */
using Saas.Application.Services.Dto;
using System.ComponentModel.DataAnnotations;

namespace Mirero.Framework.BillFiles.Dto
{
    public class RelationFilePagedSortingResultRequestDto : PagedSortingResultRequestDto
    {
        #region
        /// <summary>
        /// 单据类型
        /// </summary>
        [Required]
        public virtual string BillName { get; set; }

        /// <summary>
        /// 单据id
        /// </summary>
        [Required]
        public virtual string BillId { get; set; }
        #endregion

        /// <summary>
        /// 路径：/ 为根目录  * 全部搜索 非根目录地址文件资料
        /// </summary>
        [Required]
        public virtual string Path { get; set; } = "/";
    }
}
