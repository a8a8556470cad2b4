/*
 * Declares empty types across several namespaces. They carry no data.
 */
using Saas.Aliyun.Oss.Dtos;

namespace Saas.Tenants.File.Share.Dto
{
    public class CallBackBodyDto
    {
    }

    public class UpLoadBillFileDto
    {
    }

    public class UpLoadSignatureDot
    {
        public UpLoadSignatureDot()
        {
        }

        /// <summary>
        /// Like the parameterless constructor, this one leaves the object empty. It does not keep
        /// the policyTokenDto.
        /// </summary>
        public UpLoadSignatureDot(PolicyTokenDto policyTokenDto)
        {
        }
    }
}

namespace Saas.Aliyun.Oss.Dtos
{
    public class PolicyTokenDto
    {
    }
}

namespace Saas.Notifications
{
    public class BillNotificationData
    {
    }
}

namespace Mirero.Saas.Weixin.Share
{
    public class JsApiSignatureDto
    {
    }
}
