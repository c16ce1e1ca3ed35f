namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// LinearElasticStressPoint
    /// </summary>
    public class LinearElasticStressPoint
    {
        /// <summary>
        /// get or sets the stress point type.
        /// </summary>
        public StressPointType StressPointType { get; set; }

        /// <summary>
        /// gets or sets the CrossSectionPhase.
        /// </summary>
        public int CrossSectionPhase { get; set; }

        /// <summary>
        /// gets or sets the Stress.
        /// </summary>
        public double Stress { get; set; }
    }
}
