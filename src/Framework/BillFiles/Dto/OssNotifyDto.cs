using Saas.Tenants.File.Share.Dto;

namespace Mirero.Framework.BillFiles.Dto
{
    /// <summary>
    /// https://help.aliyun.com/document_detail/31989.html?spm=a2c4g.11186623.6.1062.a3a6352c84HCVm
    /// </summary>
    public class OssNotifyDto : CallBackBodyDto
    {

    }
}
