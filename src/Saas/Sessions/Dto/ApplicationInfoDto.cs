/*
 * Application version, release date and named feature flags, each true or false.
 */
using System;
using System.Collections.Generic;

namespace Mirero.Saas.Sessions.Dto
{
    public class ApplicationInfoDto
    {
        public string Version { get; set; }

        public DateTime ReleaseDate { get; set; }

        public Dictionary<string, bool> Features { get; set; }
    }
}
