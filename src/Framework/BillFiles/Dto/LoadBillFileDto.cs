/*
 * Input for loading a file against a bill. BillId, BillName and FileName are required, the size is
 * range-checked, and a policy expiry time is included.
 */
using Saas.Tenants.File.Share.Dto;
using System;
using System.ComponentModel.DataAnnotations;

namespace Mirero.Framework.BillFiles.Dto
{
	public class LoadBillFileDto
	{
        [Required(ErrorMessage = "[[BillId]]请输入单据id!")]
        public virtual string BillId { get; set; }
        [Required(ErrorMessage = "[[BillName]]请输入单据类型名称!")]
        public virtual string BillName { get; set; }
        [Required(ErrorMessage = "[[FileName]]请输入文件名称!")]
        public virtual string FileName { get; set; }

        public virtual string FloderPath { get; set; }
        /// <summary>
        /// Allowed sizes run from 1 byte to 5368709120 bytes, which is 5 × 1024³, or 5 GiB. The
        /// default of 1 passes the check when no size is sent.
        /// </summary>
        [Range(1d, 5368709120d, ErrorMessage = "[[FileSize]]请输入正确文件大小!")]
        public virtual long FileSize { get; set; } = 1;
        /// <summary>
        /// The default is computed when the object is constructed: ten minutes after the local time
        /// at creation, not at the time of use.
        /// </summary>
        public DateTime PolicyExpireDate { get; set; } = DateTime.Now.AddMinutes(10);
    }
}
