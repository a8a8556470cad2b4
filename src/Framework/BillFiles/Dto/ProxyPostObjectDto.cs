/*
 * Binds a form-encoded object upload post: access key id, policy, signature, key, authorization,
 * metadata and the uploaded file.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Mirero.Framework.BillFiles.Dto
{
    public class ProxyPostObjectDto
    {
        public virtual string OSSAccessKeyId { get; set; }
        public virtual string Policy { get; set; }

        public virtual string Signature { get; set; }

        public virtual string Key { get; set; }

        public virtual string Authorization { get; set; }

        
        /// <summary>
        /// FromForm names map hyphenated form field names, which are not valid C# identifiers, onto
        /// underscore-named properties.
        /// </summary>
        [FromForm(Name = "Content-Disposition")]
        public virtual string Content_Disposition { get; set; }

        [FromForm(Name = "x-oss-meta-tenant")]
        public virtual string x_oss_meta_tenant { get; set; }
        
        
        /// <summary>
        /// The uploaded content binds from the form field "file" as an IFormFile.
        /// </summary>
        [FromForm(Name = "file")]
        public virtual IFormFile file { get; set; }

    }
}
