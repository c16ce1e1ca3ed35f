using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{
    /// <summary>
    /// Requests Tortetra Engineer to register the third party application as a consumer of its external API.
    /// </summary>
    /// <remarks>
    /// Registering allows Tortetra Engineer to send <see cref="IApiMessage"/>s to the other application.
    /// </remarks>
    public sealed class RegisterCommand : ApiMessage
    {
        /// <summary>
        /// Public callers always register as a third-party application; the internal overload lets
        /// another source be given.
        /// </summary>
        public RegisterCommand(Guid applicationIdentifier, string applicationName, string workingFolder, string executable) : this(ApiMessageSource.ThirdPartyApplication, applicationIdentifier, applicationName, workingFolder, executable)
        {
        }
        internal RegisterCommand(ApiMessageSource source, Guid applicationIdentifier, string applicationName, string workingFolder, string executable) : base(source, applicationIdentifier)
        {
            // ApplicationIdentifier repeats the SourceIdentifier the base class stores, so both
            // serialize with the same value.
            this.ApplicationIdentifier = applicationIdentifier;
            this.ApplicationName = applicationName;
            this.WorkingFolder = workingFolder;
            this.Executable = executable;
        }

        /// <summary>
        /// Builds the reply to a registration; all four registration fields are echoed back from
        /// the request.
        /// </summary>
        internal RegisterCommand(RegisterCommand request, Guid identifier, ApiMessageStatus status, string message) : base(request, identifier, status, message)
        {
            this.ApplicationIdentifier = request.ApplicationIdentifier;
            this.ApplicationName = request.ApplicationName;
            this.WorkingFolder = request.WorkingFolder;
            this.Executable = request.Executable;
        }



        /// <summary>
        /// The application's unique identifier.
        /// </summary>
        /// <value>The unique application identifier.</value>
        /// <example>B4C52525-004D-49B2-B79C-CE17EC34A427</example>
        [JsonProperty]
        public Guid ApplicationIdentifier { get; internal set; }

        /// <summary>
        /// The application's name.
        /// </summary>
        /// <value>Name of the application.</value>
        /// <example>MyThirdPartyApplication</example>
        [JsonProperty]
        public string ApplicationName { get; internal set; }

        /// <summary>
        /// The full path of the working folder for the application.
        /// </summary>
        /// <value>The working folder.</value>
        /// <example>path/to/mythirdpartyapplication/</example>
        [JsonProperty]
        public string WorkingFolder { get; internal set; }

        /// <summary>
        /// The full path to the application's executable (without .exe).
        /// </summary>
        /// <value>The executable full path.</value>
        /// <example>path/to/mythirdpartyapplication/MyThirdPartyApplication</example>
        [JsonProperty]
        public string Executable { get; internal set; }

        /// <summary>
        /// Each field is quoted, so an empty path shows as '' rather than disappearing.
        /// </summary>
        public override string ToString()
        {
            return $"[{nameof(RegisterCommand)}] " +
                $"{nameof(this.ApplicationIdentifier)} = '{this.ApplicationIdentifier}', " +
                $"{nameof(this.ApplicationName)} = '{this.ApplicationName}', " +
                $"{nameof(this.WorkingFolder)} = '{this.WorkingFolder}', " +
                $"{nameof(this.Executable)} = '{this.Executable}'" +
                $"{Environment.NewLine}{base.ToString()}";
        }
    }
}
