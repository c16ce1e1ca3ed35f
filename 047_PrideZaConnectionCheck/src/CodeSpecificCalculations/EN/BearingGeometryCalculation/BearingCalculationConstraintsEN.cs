namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN.BearingGeometryCalculation
{
    /// <summary>
    /// BearingCalculationConstraintsEN
    /// </summary>
    public class BearingCalculationConstraintsEN
    {
        /// <summary>
        /// Limit angle E1 (from parallel to applied F force)
        /// </summary>
        public double LimitAngleE1 { get; set; }

        /// <summary>
        /// Limit angle E2 (from perpendicular to applied F force)
        /// </summary>
        public double LimitAngleE2 { get; set; }

        /// <summary>
        /// Distance of N and F point
        /// </summary>
        public double LimitDistance { get; set; }
    }
}
