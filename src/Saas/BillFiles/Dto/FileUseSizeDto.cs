namespace Mirero.Saas.BillFiles.Dto
{
    /// <summary>
    /// FileUseSizeDto
    /// </summary>
    public class FileUseSizeDto
    {
        /// <summary>
        /// tenant useable space(bytes) size
        /// uesr_quota 
        /// </summary>
        public long Count { get; set; }
        /// <summary>
        /// tenant user is used space(bytes) size 
        /// </summary>
        public long Size { get; set; }
    }
}
