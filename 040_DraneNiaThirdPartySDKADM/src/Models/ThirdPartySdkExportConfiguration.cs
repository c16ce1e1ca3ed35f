namespace DraneNia.ThirdParty.SDK.ADM.Models
{
    /// <summary>
    /// Configuration settings for exporting results from Tortetra Engineer.
    /// </summary>
    public sealed class ThirdPartySdkExportConfiguration
    {
        /// <summary>
        /// The constructor is internal, so only ThirdPartySdkAdmConfiguration creates instances and
        /// consumers change them through its Export property.
        /// </summary>
        internal ThirdPartySdkExportConfiguration() { }

        /// <summary>
        /// Gets or sets a value that indicates whether the strategy shall be applied to select the first beam in neighborhoods about a node
        /// + Instead of using the (linear) interpolation to determine the value of the results (default setting, see <see cref="ThirdPartySdkSetting.ApplyOneBeamNeighborhoodStrategy"/>),
        /// the strategy will select the results of the beam with the least connected non-linear beams (lowest beam ID in case no such beams or more than one such beams exist)
        /// </summary>
        public bool ShouldApplyOneBeamNeighborhoodStrategy { get; set; }

        /// <summary>
        /// Specifies which results to extract from Tortetra Engineer when <see cref="DraneNia.ThirdParty.SDK.ADM.IThirdPartySdkAnalysisDataModelWrapper.GetAnalysisModelFromTortetraEngineer()"/>
        /// is called. Default behavior is to extract all results.
        /// </summary>
        public ThirdPartySdkAdmResultsExport ResultsToInclude { get; set; }
    }
}
