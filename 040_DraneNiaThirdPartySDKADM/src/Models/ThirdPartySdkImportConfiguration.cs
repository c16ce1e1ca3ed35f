namespace DraneNia.ThirdParty.SDK.ADM.Models
{
    /// <summary>
    /// Configuration settings for importing data to Tortetra Engineer.
    /// </summary>
    public sealed class ThirdPartySdkImportConfiguration
    {
        /// <summary>
        /// The constructor is internal, so the only instance is the one held by
        /// ThirdPartySdkAdmConfiguration.Import.
        /// </summary>
        internal ThirdPartySdkImportConfiguration() { }
    }
}
