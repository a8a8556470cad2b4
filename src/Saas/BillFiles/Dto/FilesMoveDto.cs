using System.Collections.Generic;

namespace Mirero.Saas.BillFiles.Dto
{
    /// <summary>
    /// FilesMoveDto
    /// 批量转移文件Dto
    /// </summary>
    public class FilesMoveDto
    {
        /// <summary>
        /// 批量选择的Ids
        /// </summary>
        public virtual List<long> Ids { get; set; }

        /// <summary>
        /// path
        /// 修改的目标path
        /// </summary>
        public virtual string Path { get; set; }
    }
}
