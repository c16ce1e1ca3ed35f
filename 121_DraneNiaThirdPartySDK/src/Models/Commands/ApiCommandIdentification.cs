using Newtonsoft.Json;
using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    /// <summary>
    /// ApiCommandIdentification provides the information needed to identify the command being sent to the API.
    /// <para>The ProjectBackUpFolder is used by the end point as information from where to retrieve other options.</para>
    /// </summary>
    /// <seealso cref="ApiCommandIdentificationBase" />
    public sealed class ApiCommandIdentification : ApiCommandIdentificationBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiCommandIdentification"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="projectBackUpFolder">The project back up folder.</param>
        public ApiCommandIdentification(ApiCommandType type, string id, string projectBackUpFolder) : base(id, projectBackUpFolder)
        {
            Type = type;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiCommandIdentification"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="identification">The identification.</param>
        public ApiCommandIdentification(ApiCommandType type, ApiCommandIdentificationBase identification)
        : this(type, identification.Id, identification.ProjectBackUpFolder)
        {
           Type = type;
        }

        /// <summary>
        /// Used for json deserialization
        /// </summary>
        [JsonConstructor]
        private ApiCommandIdentification() : this(ApiCommandType.ReadSafEndPointSelection, Guid.NewGuid().ToString(), Path.Combine(Environment.CurrentDirectory, "ProjectBackUpFolder"))
        { }


        /// <summary>
        /// Creates the default.
        /// </summary>
        internal static ApiCommandIdentification CreateDefault()
        {
            return new ApiCommandIdentification();
        }


        /// <summary>
        /// Gets the type of the command.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [JsonProperty("type")]
        public ApiCommandType Type { get; private set; }



        /// <summary>
        /// Is used for third party communicator ready trigger
        /// </summary>
        /// <returns>The guid in string format.A hardcoded GUID always with the value 9262D1B9-AD14-4A14-A9E2-2B7425D930EE</returns>
        internal static string ThirdPartyReadyId()
        {
            // A fixed value, so both sides can recognize the ready command. The string is
            // lowercase in "D" format.
            return new Guid("9262D1B9-AD14-4A14-A9E2-2B7425D930EE").ToString();
        }
    }
}
