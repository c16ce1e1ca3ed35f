/*
 * Computes SIA relaxation loss of prestressing steel and the duration at which a given relaxation
 * is reached. Both directions multiply the CalculateRelaxationSIA value for a stress by the
 * time-dependent FindRelaxationRatio, both evaluated on Source. Calculate turns a duration into a
 * loss net of relaxation already passed, and FindRelaxationDuration inverts this by bisection.
 * When HasValue is false, the loss is zero and the duration is the upper search bound.
 */
#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Common;
using GALVENO.StructModel.Libraries.CrossSection;

#endregion

namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Represents the relaxation loss of the prestressing steel.
    /// </summary>
    public class RelaxationLossSIA : RelaxationLoss
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public RelaxationLossSIA(IMatPrestressSteel material, ILossesCalculationSetup calculationSetup)
           : base(material, calculationSetup)
        {
        }
        #endregion

        #region Public interface

        /// <inheritdoc />
        public override double Calculate(double sigma, double deltat, double sigmaPasses)
      {

         //long term intrinsic relaxation loss
         if (!this.HasValue)
         {
            return 0;
         }

         // A zero duration keeps the ratio at 1, so the full relaxation value is used.
         var ro1000 = 1.0;
         var ro = -CalculateRelaxationSIA(Source, sigma);
         if (!CoreMath.IsZero(deltat))
         {
            ro1000 = FindRelaxationRatio(Source, sigma, deltat);
         }
         // For example, ro 30, ratio 0.5 and sigmaPasses 10 give 5; sigmaPasses 20 would give -5
         // and is clamped to 0.
         var result = Math.Max(ro * ro1000 - sigmaPasses, 0);

         return result;
      }

      /// <inheritdoc />
      public override double ModifySigma(double sigma, double deltasigma)
        {
            // Adds the magnitude, so a negative deltasigma still raises sigma.
            return sigma + Math.Abs(deltasigma);
        }

      /// <inheritdoc />
      public override double FindRelaxationDuration(double sigma, double deltasigma)
      {
         if (!this.HasValue)
         {
            return 1.8E+09;
         }

         // locals
         double deltaxk = 0;
         double calculatedRelaxation = 0;
         double relaxationRatio = 0;
         double relaxationm = 0;
         // The search brackets durations between relaxationm and relaxationInf, initially 0 and
         // 1.8E+09.
         double relaxationInf = 1.8E+09;

         // calculate the long term relaxation loss
                  
         //-------------------
         // try to assess the value quickly, calculate interval between both end of the interval
         //-------------------
         for (int i = 0; i < 2; i++)
         {
            // Pass 0 tests duration 0 and pass 1 tests the upper bound. If duration 0 already
            // exceeds |deltasigma|, or the bound still falls short of it, that end is returned
            // without bisection.
            if (i == 0)
            {
               deltaxk = relaxationm;
            }
            else
            {
               deltaxk = relaxationInf;
            }

            // Only the ratio depends on the trial duration; the base relaxation is the same on
            // every pass.
            calculatedRelaxation = CalculateRelaxationSIA(Source, sigma);
            relaxationRatio = FindRelaxationRatio(Source, sigma, deltaxk);
            calculatedRelaxation *= relaxationRatio;

            // Intersection found, return the adjusted value
            if (i == 0)
            {
               if (Math.Abs(calculatedRelaxation) > Math.Abs(deltasigma))
               {
                  return deltaxk;
               }
            }
            else
            {
               if (Math.Abs(calculatedRelaxation) < Math.Abs(deltasigma))
               {
                  return deltaxk;
               }
            }
         }

         //-------------------
         // bisection method
         //-------------------
         double relaxationk = 0;

         // The first pass has no previous relaxation in relaxationk, so its stagnation test is
         // skipped.
         bool init = true;
         while (true)
         {
            // The first trial is 9E+08, the middle of the initial bracket.
            deltaxk = ((relaxationInf - relaxationm) / 2.0) + relaxationm;
            relaxationRatio = FindRelaxationRatio(Source, sigma, deltaxk);

            calculatedRelaxation = CalculateRelaxationSIA(Source, sigma);
            calculatedRelaxation *= relaxationRatio;

            if (!init)
            {
               // Stops when two successive trials give relaxations within 1E-9 of each other.
               if (CoreMath.IsZero(Math.Abs(calculatedRelaxation) - Math.Abs(relaxationk), 1E-9))
               {
                  break;
               }
            }
            else
            {
               init = false;
            }


            if (CoreMath.IsZero(Math.Abs(calculatedRelaxation) - Math.Abs(deltasigma), 1E-9))
            {
               break;
            }

            // Too much relaxation moves the upper bound down to the midpoint, and too little moves
            // the lower bound up.
            if (Math.Abs(calculatedRelaxation) > Math.Abs(deltasigma))
            {
               relaxationInf = deltaxk;
            }
            else if (Math.Abs(calculatedRelaxation) < Math.Abs(deltasigma))
            {
               relaxationm = deltaxk;
            }

            relaxationk = calculatedRelaxation;

         }

         // get the result
         return deltaxk;
        }
        #endregion
    }
}
