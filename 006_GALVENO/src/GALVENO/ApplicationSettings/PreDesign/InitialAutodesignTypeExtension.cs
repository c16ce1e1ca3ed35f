namespace GALVENO.ApplicationSettings.PreDesign
{
    /// <summary>
    /// Extensions for <see cref="InitialAutodesignType"/> enum
    /// </summary>
    public static class InitialAutodesignTypeExtension
    {
        /// <summary>
        /// Get corresponding string for the InitialAutodesignType, which is used in the analytic result
        /// </summary>
        public static string ToAnalyticString(this InitialAutodesignType initialAutodesignType)
        {
            // Values without a mapping, including any added later, become an empty string rather
            // than throwing, so callers must handle "".
            return initialAutodesignType switch
            {
                InitialAutodesignType.WeldFullStrength => "FullStrength",
                InitialAutodesignType.WeldOverstrength => "OverStrength",
                InitialAutodesignType.WeldMinDuctility => "MinDuctility",
                InitialAutodesignType.WeldCapacityEstimation => "CapacityEstimation",
                _ => ""
            };
        }
    }
}
