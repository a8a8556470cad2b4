/*
 * Query filter pairing a source with a target, each given by an id, a single name and a list of
 * names.
 */
using System.Collections.Generic;

namespace Mirero.Framework.BillPushed.Dto
{
    public class EditQueryPageRequestUpperAndLowerDto
    {
        /// <summary>
        /// Both name lists start empty rather than null, so callers can add to or iterate them
        /// without null checks.
        /// </summary>
        public EditQueryPageRequestUpperAndLowerDto()
        {
            SourceNames = new List<string>();
            TargetNames = new List<string>();
        }


        public int SourceId { get; set; }
        public string SourceName { get; set; }
        public List<string> SourceNames { get; set; }
        public string TargetName { get; set; }
        public List<string> TargetNames { get; set; }

        public int TargetId { get; set; }

    }
}
