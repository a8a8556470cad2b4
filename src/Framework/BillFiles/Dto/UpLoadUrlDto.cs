/*
 * Upload signature result extended with a TenantId. One constructor fills the base from a policy
 * token, and a parameterless one is also available.
 */
using Saas.Aliyun.Oss.Dtos;
using Saas.Tenants.File.Share.Dto;

namespace Mirero.Framework.BillFiles.Dto
{
    public class UpLoadUrlDto : UpLoadSignatureDot
    {
        public UpLoadUrlDto()
        {

        }
        public UpLoadUrlDto(PolicyTokenDto policyTokenDto) : base(policyTokenDto)
        {
        }
        public int TenantId { get; set; }
    }
}
