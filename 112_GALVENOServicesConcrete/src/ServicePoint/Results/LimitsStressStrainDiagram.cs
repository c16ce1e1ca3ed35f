namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>StressStrainDiagram value expression.</summary>
    public class LimitsStressStrainDiagram
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LimitsStressStrainDiagram"/> class.
        /// </summary>
        public LimitsStressStrainDiagram()
        {
        }

        /// <summary>Gets or sets the min strain.</summary>
        /// <value>The min strain.</value>
        public double MinStrain { get; set; }

        /// <summary>Gets or sets the min stress.</summary>
        /// <value>The min stress.</value>
        public double MinStress { get; set; }

        /// <summary>Gets or sets the max strain.</summary>
        /// <value>The max strain.</value>
        public double MaxStrain { get; set; }

        /// <summary>Gets or sets the max stress.</summary>
        /// <value>The max stress.</value>
        public double MaxStress { get; set; }
    }
}
