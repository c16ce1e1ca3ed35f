/*
 * Names a SAF file and its folder for the JSON exchange. The defaults, used by deserialization and
 * by CreateDefault, are the process's current directory and SAF.xlsx.
 */
using Newtonsoft.Json;
using System;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    public sealed class ApiFileInfo
    {
        /// <summary>
        /// The parameters come folder first and file name second, the reverse of the property order
        /// below.
        /// </summary>
        public ApiFileInfo(string directoryFullPath, string safFileName)
        {
            this.SafFileName = safFileName;
            this.DirectoryFullPath = directoryFullPath;
        }
        /// <summary>
        /// Constructor for serialization
        /// </summary>
        [JsonConstructor]
        private ApiFileInfo() : this(Environment.CurrentDirectory, "SAF.xlsx") { }
        internal static ApiFileInfo CreateDefault()
        {
            return new ApiFileInfo();
        }

        [JsonProperty("saf-file-name")]
        public string SafFileName { get; private set; }

        [JsonProperty("directory-full-path")]
        public string DirectoryFullPath { get; private set; }

    }
}
