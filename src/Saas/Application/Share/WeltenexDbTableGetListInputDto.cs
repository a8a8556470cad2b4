using Abp.Application.Services.Dto;
using Abp.AutoMapper;

namespace Mirero.Saas.Application.Share
{
	/// <summary>
	/// GetWeltenexDbTablePageQueryRequestDto
	/// </summary>
    public class WeltenexDbTableGetListInputDto
    {
        /// <summary>
        /// DbTableName
        /// </summary>
        public string DbTableName { get; set; }
        /// <summary>
        /// DbTableAlias
        /// </summary>
        public string DbTableAlias { get; set; }
        /// <summary>
        /// DbTableInfo
        /// </summary>
        public int DbTableInfo { get; set; }

        /// <summary>
        /// Describe
        /// </summary>
        public string Describe { get; set; }

        #region 排序分页

        /// <summary>
        /// pageNumber
        /// </summary>
        public int pageNumber { get; set; }

        /// <summary>
        /// itemsPerPage
        /// </summary>
        public int itemsPerPage { get; set; } = 10;
        /// <summary>
        /// sortingProperty
        /// </summary>
        public string sortingProperty { get; set; } = "Id";
        /// <summary>
        /// ascending
        /// </summary>
        public bool ascending { get; set; } = false;

        #endregion
    }
}
