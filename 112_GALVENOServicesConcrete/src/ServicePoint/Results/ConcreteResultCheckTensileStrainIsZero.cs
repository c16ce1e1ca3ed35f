/*
 * Sets a check point's Stress and Result from limit-state values supplied by the caller. With no
 * cracking limit state, Stress is copied from the external cracking stress and the check passes.
 * Otherwise the sign of the prestressing cracking value picks how Stress is set, and a negative
 * value rescales the Stress already stored on the instance. Result then comes from comparing
 * Strain with ReserveAbsorptionCoefficient, neither of which this method sets.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.Results.Checks;
using System.Diagnostics;
using GALVENO.Services.Concrete;


namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    [Guid("1C8FCF25-2D98-4198-AD98-E246BE252826")]
    [ComVisible(true)]
    [DebuggerDisplay("CheckValue={CheckValue}, Strain={Strain}, Result={Result}")]
    public class ConcreteResultCheckTensileStrainIsZero : ResultCheckPoint
    {
        public ConcreteResultCheckTensileStrainIsZero()
            : base() { }
        public override IResultCheckPoint UpdateResults(LimitatedValues limitatedValues)
        {
            // This early exit sets Passed without looking at Strain, so a missing cracking limit
            // state never fails this check.
            if (limitatedValues.ServiceLimitStateOfCracking == null) 
            {
                this.Stress  = limitatedValues.ConcreteExternalTensileStressServiceCracking;

                this.Result = CheckResult.Passed;
                return this;
            }

            double serviceLimitStateOfCrackingAndCrakWidthWithPrestressing = limitatedValues.ServiceLimitStateOfCracking.ServiceLimitStateOfCrackingAndCrakWidthWithPrestressing;

            // Comparisons use a tolerance of 1e-10, so values within that band of zero count as
            // zero.
            if (serviceLimitStateOfCrackingAndCrakWidthWithPrestressing.IsEqual(0.0, 0.0000000001))
            {
                this.Stress = 0;
            }
            else if (serviceLimitStateOfCrackingAndCrakWidthWithPrestressing.IsGreater(0.0, 0.0000000001))
            {
                this.Stress = limitatedValues.ConcreteExternalTensileStressServiceCrackingWithPrestressing;
            }
            else
            {
                // In the negative branch the previous Stress feeds the new value, so calling
                // UpdateResults twice can give different results.
                if (this.Stress.IsEqual(0.0, 0.0000000001))
                {
                    this.Stress = limitatedValues.ConcreteExternalTensileStressServiceCracking;
                }
                else if (this.Stress.IsGreater(0.0, 0.0000000001))
                {
                    // Example: Stress 3 and limit value -2 give |(3 - (-2)) / -2| = 2.5.
                    Stress = System.Math.Abs((this.Stress - serviceLimitStateOfCrackingAndCrakWidthWithPrestressing) / serviceLimitStateOfCrackingAndCrakWidthWithPrestressing);
                }
                else
                {
                    // Example: Stress -4 and limit value -2 give |-4 / -2| = 2.
                    Stress = System.Math.Abs(this.Stress / serviceLimitStateOfCrackingAndCrakWidthWithPrestressing);
                }
                
                // When Strain exceeds 1, Stress becomes the smaller of Strain and the prestressing
                // cracking stress, replacing the value just computed.
                if (Strain.IsGreater(1.0, 0.0000000001))
                {
                    Stress = System.Math.Min(Strain, limitatedValues.ConcreteExternalTensileStressServiceCrackingWithPrestressing);
                }
            }

            // Equal values fail, since only a strictly smaller Strain passes.
            Result = this.Strain < ReserveAbsorptionCoefficient ? CheckResult.Passed : CheckResult.Failed;
            return this;
        }
    }
}
