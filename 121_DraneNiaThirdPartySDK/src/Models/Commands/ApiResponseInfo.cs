/*
 * Holds the details of a response: its type, back-up folder, endpoint file path, status, message
 * and selected elements. Type and the two paths are fixed once constructed, while Status, Message
 * and ElementsSelected have public setters so the responder can fill them in afterwards.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    public sealed class ApiResponseInfo
    {
        /// <summary>
        /// List of selected elements.
        /// </summary>
        [JsonProperty("elements-selection")]
        public IList<string> ElementsSelected { get; set; } = new List<string>();

        [JsonProperty("message")]
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// The property initializers on ElementsSelected and Message run before this constructor
        /// body, so both start non-null on every path, including deserialization.
        /// </summary>
        public ApiResponseInfo(ApiResponseType type, string projectBackUpFolder, string endPointFileFullPath)
        {
            this.Type = type;
            this.ProjectBackUpFolder = projectBackUpFolder;
            this.EndPointFileFullPath = endPointFileFullPath;
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        [JsonConstructor]
        private ApiResponseInfo() : this(ApiResponseType.ApiCommand, Environment.CurrentDirectory, Environment.CurrentDirectory)
        {
        }
        internal static ApiResponseInfo CreateDefault()
        {
            return new ApiResponseInfo();
        }

        [JsonProperty("end-point-file-full-path")]
        public string EndPointFileFullPath { get; private set; }

        [JsonProperty("project-back-up-folder")]
        public string ProjectBackUpFolder { get; private set; }

        [JsonProperty("type")]
        public ApiResponseType Type { get; private set; }

        /// <summary>
        /// Neither constructor sets this, so it keeps the enum's default value until it is
        /// assigned.
        /// </summary>
        [JsonProperty("response-status")]
        public ApiResponseStatus Status { get; set; }
    }
}
