/*
 * Shrinkage result that adds seven double values, each 0.0 until assigned; nothing here computes
 * or checks them.
 */
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [Serializable]
    public class ResShrinkageEC2 : ResShrinkage
    {

        /// <summary>
        /// Unlike the two-argument form, this one defaults automatic to true, with an empty
        /// calculator id.
        /// </summary>
        public ResShrinkageEC2()
            : base(true, Guid.Empty)
        {
        }

        public ResShrinkageEC2(bool automatic, Guid calculatorId)
            : base(automatic, calculatorId)
        {
        }

        public double Betadstts { get; set; }
        public double NotionalSizeFactor { get; set; }
        public double Epscd0 { get; set; }
        public double Epscd { get; set; }
        public double Betaas { get; set; }
        public double Epscainf { get; set; }
        public double Epsca { get; set; }

    }
}
