using System;
using Newtonsoft.Json;

namespace BelviLor.Models
{
    /// <summary>
    /// The update that the caller hands in as the first argument: a JSON object such as
    /// {"UpdatePath":"http://host/pkg.zip"}.
    /// </summary>
    public class SoftwareInfo
    {
        /// <summary>
        /// Where the update package (a zip) is: an http URL or a file path.
        /// </summary>
        public string UpdatePath { get; set; }

        /// <summary>
        /// Null when the argument is not a JSON object or names no UpdatePath.
        /// </summary>
        public static SoftwareInfo Parse(string arg)
        {
            try
            {
                var info = JsonConvert.DeserializeObject<SoftwareInfo>(arg);
                if (info == null || string.IsNullOrWhiteSpace(info.UpdatePath))
                    return null;
                return info;
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
