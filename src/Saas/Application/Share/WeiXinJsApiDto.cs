/*
 * Carries a page URL in for WeChat JS-API signing and returns it beside the inherited signature
 * fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using Mirero.Saas.Weixin.Share;

namespace Mirero.Saas.Application.Share
{
    /// <summary>
    /// WeiXinJsApiUrlDto
    /// 传入生成微信jsapi的url参数（传入可为乱码）
    /// </summary>
    public class WeiXinJsApiUrlDto
    {
        [Url]
        public virtual string StrUrl { get; set; }
    }

	/// <summary>
	/// WeiXinJsApiUrlSignatureDto
	/// 微信jsapi的Url及签名
	/// </summary>
    public class WeiXinJsApiUrlSignatureDto : JsApiSignatureDto
    {
        public virtual string StrUrl { get; set; }
    }
}
