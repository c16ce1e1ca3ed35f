using System;

namespace DraneNia.ThirdParty.SDK.ADM.Models
{
    /// <summary>
    /// POCO object that holds configuration details used by ThirdPartySdkAdmBootstrapper.
    /// </summary>
    public sealed class ThirdPartySdkAdmConfiguration
    {
        #region Constructors

        /// <summary>
        /// The file path may be null here. GetService later throws if it is still blank, and
        /// RegisterApplication sets it itself.
        /// </summary>
        public ThirdPartySdkAdmConfiguration(Guid applicationIdentifier, string thirdPartyConfigurationFile)
        {
            ApplicationIdentifier = applicationIdentifier;
            ThirdPartyConfigurationFile = thirdPartyConfigurationFile;
        }

        public ThirdPartySdkAdmConfiguration(Guid applicationIdentifier) : this(applicationIdentifier, thirdPartyConfigurationFile: null)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the identifier of this application, from Tortetra Engineer's perspective. 
        /// </summary>
        public Guid ApplicationIdentifier { get; }

        /// <summary>
        /// Path to the configuration file provided by Tortetra Engineer, indicating where the program shall communicate to/receive response from.
        /// </summary>
        /// <example>Example: C:\Users\%USERNAME%\AppData\Local\Temp\ThirdPartySdk\ThirdPartyExeInput.json</example>
        public string ThirdPartyConfigurationFile { get; internal set; }

        /// <summary>
        /// Gets or sets the maximum duration (in milliseconds) to wait for Tortetra Engineer to respond to a command which has been sent to Tortetra Engineer.
        /// </summary>
        /// <remarks>Default value is 900000 == 15 minutes.</remarks>
        public int CommunicationsTimeoutInMilliseconds { get; set; } = 900000;

        /// <summary>
        /// Export specific configuration settings.
        /// </summary>
        public ThirdPartySdkExportConfiguration Export { get; } = new ThirdPartySdkExportConfiguration();

        /// <summary>
        /// Import specific configuration settings.
        /// </summary>
        public ThirdPartySdkImportConfiguration Import { get; } = new ThirdPartySdkImportConfiguration();

        #endregion Properties
    }
}
