namespace DraneNia.ThirdParty.SDK.Models.Utils
{
    /// <summary>
    /// For building <see cref="Services.Utils.IApiFileWriter"/>.
    /// </summary>
    internal sealed class ApiFileWriterSettings
    {
        /// <summary>
        /// An empty prefix means the files get no name prefix.
        /// </summary>
        public ApiFileWriterSettings() : this("")
        {
        }

        public ApiFileWriterSettings(string fileNamePrefix) : this(fileNamePrefix, ".json")
        {
        }

        public ApiFileWriterSettings(string fileNamePrefix, string fileExtension)
        {
            Prefix = fileNamePrefix;
            // A null extension falls back to ".json"; an empty string is kept as given.
            Extension = fileExtension ?? ".json";
            ShouldFormatFile = false; // Formatting with tabs and new lines
            ShouldIncludeTypeName = false; // Adds the name of the type that is written
        }

        public string Extension { get; }
        public string Prefix { get; }
        public bool ShouldFormatFile { get; set; }
        public bool ShouldIncludeTypeName { get; set; }
    }
}
