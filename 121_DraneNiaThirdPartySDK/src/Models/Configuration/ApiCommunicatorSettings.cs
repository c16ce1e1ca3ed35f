using Newtonsoft.Json;
using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Models.Configuration
{
    /// <summary>
    /// Contains the settings for the ApiCommunicator.
    /// </summary>
    public sealed class ApiCommunicatorSettings
    {
        /// <summary>Initializes a new instance of the <see cref="ApiCommunicatorSettings" /> class.</summary>
        /// <param name="readFolder">The read folder.</param>
        /// <param name="writeFolder">The write folder.</param>
        ///<param name="tempFolder">The temporary folder.</param>
        /// <param name="communicatorProcessId">The communicator process identifier.</param>
        public ApiCommunicatorSettings(string readFolder, string writeFolder, string tempFolder, int communicatorProcessId)
        {
            // No validation here; the folders are checked when a communicator is initialized.
            ReadFolder = readFolder;
            WriteFolder = writeFolder;
            CommunicatorProcessId = communicatorProcessId;
            TempFolder = tempFolder;
        }

        /// <summary>Prevents a default instance of the <see cref="ApiCommunicatorSettings"/> class from being created.</summary>
        /// <remarks>The constructor that is used for deserialization, where JSON properties are bound to readonly classes.</remarks>
        private ApiCommunicatorSettings() : this(Path.Combine(Environment.CurrentDirectory, "ReadFolder"), Path.Combine(Environment.CurrentDirectory, "WriteFolder"), Path.Combine(Environment.CurrentDirectory, "Temp"), -1)
        { }

        /// <summary>
        /// Creates the default <see cref="ApiCommunicatorSettings"/>.
        /// </summary>
        internal static ApiCommunicatorSettings CreateDefault()
        {
            return new ApiCommunicatorSettings();
        }


        /// <summary>
        /// Gets the read folder.
        /// </summary>
        [JsonProperty("read-folder")]
        public string ReadFolder { get; private set; }


        /// <summary>
        /// Gets the write folder.
        /// </summary>
        [JsonProperty("write-folder")]
        public string WriteFolder { get; private set; }

        /// <summary>
        /// The temporary folder.
        /// </summary>
        [JsonProperty("temp-folder")]
        public string TempFolder { get; private set; }

        /// <summary>
        /// Gets the communicator process identifier.
        /// </summary>
        [JsonProperty("communicator-process-id")]
        public int CommunicatorProcessId { get; private set; }

        /// <inheritdoc cref="object"/>
        /// <inheritdoc />
        public override string ToString()
        {
            // Each value goes on its own tab-indented line after the header.
            return string.Format("ApiCommunicatorSettings:{0}\tRead folder: {1}{0}\tWrite folder: {2}{0}\tTemp folder: {3}{0}\tCommunicator process id: {4}", Environment.NewLine, ReadFolder, WriteFolder, TempFolder, CommunicatorProcessId);
        }
    }
}
