/*
 * Reuses the shared bill-file upload shape under this namespace and adds nothing.
 */
using Saas.Tenants.File.Share.Dto;

namespace Mirero.Framework.BillFiles.Dto
{
    public class UpLoadFileDto : UpLoadBillFileDto
    {
    }
}
