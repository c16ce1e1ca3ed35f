using System;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Deflection check by limiting the span to depth ratio (EC2 7.4.2): the ratio of the member
    /// (Lambda) against its limit (Lambdad).
    /// </summary>
    [Serializable]
    public class ResSLSDeflectionCheckByLimitSpanToDepthEC2 : ResOneCombiBase, IResSLSDeflectionCheckByLimitSpanToDepthEC2
    {
        public double Deflection { get; set; }
        public double FLim { get; set; }
        /// <summary>Span to depth ratio of the member.</summary>
        public double Lambda { get; set; }
        /// <summary>Limit of the span to depth ratio.</summary>
        public double Lambdad { get; set; }
        public double LambdaTab { get; set; }
        public bool DirectDeflectionCalculation { get; set; }
        public double Span { get; set; }
        public double Leff { get; set; }
        public double Ro { get; set; }
        public double Rot { get; set; }
        public double Roc { get; set; }
        public double Depth { get; set; }
        public double DeflectionFactor { get; set; }
        public double Sigmas { get; set; }
        public DecissionDeflectionEquation Equation { get; set; }
        public EC2CodeType CodeType { get; set; }

        /// <summary>
        /// Compares the span to depth ratio with its limit.
        /// </summary>
        public IResOneCombiBase UpdateResults(IConcSetupECEN setup, NotInputCombination notInputCombination = default(NotInputCombination))
        {
            NotInputCombinations = notInputCombination;
            CheckValue = Lambda / Lambdad;
            Result = CheckValue <= LimitCheckValue ? CheckResult.Passed : CheckResult.Failed;
            return this;
        }
    }
}
