/*
 * Computes the separate prestress loss parts for pretensioned tendons on an SIA stressing bed.
 * Each override casts the calculation data's stressing bed to IStressingBedSIA and returns zero
 * when the bed is of another kind. The exception is the friction length, which then falls back to
 * the tendon's geometric length. The elastic, thermal and shrinkage losses come out negated and
 * scaled by SteelElasticModulus, and the overrides do not call one another.
 */
namespace App.Prestress
{
   using System;
   using GALVENO.Geometry2D;
   using GALVENO.Geometry3D;
   using GALVENO.Services.Prestress;
   using GALVENO.StructModel.Libraries.CrossSection;
   using GALVENO.StructModel.Libraries.Material;
   using GALVENO.StructModel.Structure;
   using CI.Math.Integration.Numerical;
   using GALVENO.StructModel.Libraries.Prestress;
   using GALVENO.Services.Common;

   internal class PretensionedLossSIA : PretensionedLossBase
   {
      public PretensionedLossSIA(ITendon tendon, ICrossSection crossSection, IPretensionedCalculationData tendonTensionData)
        : base(tendon, crossSection, tendonTensionData)
      {

      }


      /// <summary>
      /// Calculates the loss due to the elastic shortening of the concrete.
      /// </summary>
      /// <returns></returns>
      internal override double CalculateElasticShortening()
      {
         // No calculation data means there is no stressing bed to read, so the loss is zero.
         if (this.CalculationData == null)
         {
            return 0;
         }

         var sib = this.CalculationData.StressingBed as IStressingBedSIA;
         if (sib == null)
            return 0;

         // Only beds that define a number of units produce this loss.
         if (!sib.DefineNumberOfUnits)
         {
            return 0;
         }

         var tendonForce = sib.TotalForce;
         int count = sib.NumberOfUnits;
         double distanceBetweeenUnits = sib.DistanceBetweenUnits;

         //---------------------
         // unit scaling definition of Tendon Type
         //---------------------
         switch (sib.TypeOfDefiningNumberOfUnits)
         {
            // For these two types, the tendon count or the area-based count replaces
            // NumberOfUnits; any other type keeps the bed's own value.
            case TypeOfDefiningNumberOfUnits.CalcNumberOfUnits:
               count = this.CountPretensionedTendons();
               break;

            case TypeOfDefiningNumberOfUnits.ContinuousProfile:
               count = this.CalcTensionCountFromArea();
               break;
         }

         //---------------------
         // Scaling of the values
         //---------------------
         if (count < 1)
         {
            // Fewer than one unit would make the denominator zero or negative, so no loss is
            // given.
            return 0;
         }

         if (CoreMath.IsZero(distanceBetweeenUnits, 1E-6))
         {
            return 0;
         }

         // Computes -Es·F·(n−1)/(2·d·n). For example, n = 3 gives -Es·F/(3·d), and n = 1 gives
         // zero.
         return -SteelElasticModulus * tendonForce * (count - 1) / (distanceBetweeenUnits * count * 2.0);
      }


      /// <summary>
      /// Calculates the loss due to the heat treatment of the concrete.
      /// </summary>
      /// <returns></returns>
      internal override double CalculateThermalLoss()
      {
         if (this.CalculationData == null)
         {
            return 0;
         }

         // Fallback expansion coefficient, replaced by the concrete's own value when a concrete
         // material exists.
         double thermalExpansion = 1.2e-05;
         var concrete = this.ConcreteMaterial;
         if (concrete != null)
         {
            thermalExpansion = concrete.ThermalExpansion;
         }

         var sib = this.CalculationData.StressingBed as IStressingBedSIA;
         if (sib == null)
            return 0;

         if (!sib.HeatTreatment)
         {
            return 0;
         }

         double coefficient = sib.HeatTreatmentCoefficient;
         double maxTemperature = sib.MaxTemperature;
         double initialTemperature = sib.InitialTemperature;

         // For example, coefficient 1, Es 195000, α 1.2e-05 and a 50-degree rise give -117; a drop
         // in temperature gives a positive value.
         return -1.0 * coefficient * SteelElasticModulus * thermalExpansion * (maxTemperature - initialTemperature);
      }


      /// <summary>
      /// Calculates the loss due to the shortening along the stressing bed
      /// </summary>
      /// <returns></returns>
      internal override double CalculateShrinkageLoss()
      {
         var result = 0.0;

         //---------------------
         // get stressing bed data
         //---------------------
         var sta = this.CalculationData.StressingBed as IStressingBedSIA;
         if (sta == null)
            return result;

         // A zero bed distance would divide by zero.
         if (CoreMath.IsZero(sta.DistanceBetweenUnits, 1E-9))
         {
            return result;
         }

         //---------------------
         // find the ratio
         //---------------------
         result = -(sta.FrictionTensionLoss * SteelElasticModulus) / sta.DistanceBetweenUnits;

         // Holds -(FrictionTensionLoss·Es)/d. For example, a loss of 0.01, Es 195000 and d 100
         // give -19.5.
         return result;
      }

      /// <summary>
      /// Find the total loss defined on the stressing bed
      /// </summary>
      /// <returns></returns>
      internal override double CalculateTotalLoss()
      {
         //--------------------
         // get stressing bed data
         //--------------------
         var stressingBed = this.CalculationData.StressingBed as IStressingBedSIA;
         if (stressingBed == null)
            return 0.0;

         // Returned as stored, without the Es scaling and division used in CalculateShrinkageLoss.
         return stressingBed.FrictionTensionLoss;
      }


      /// <summary>
      /// Returns the elongation InitialTendonTension/Es × length. The length is the SIA bed's unit
      /// distance or, for other beds, the summed length of all tendon polylines; for example,
      /// 1400/195000 × 100 ≈ 0.718.
      /// </summary>
      internal override double CalculateFrictionLength()
      {
         // locals
         var length = 0.0;

         // find length
         if (this.CalculationData.StressingBed is IStressingBedSIA stressingBed)
         {
            length = stressingBed.DistanceBetweenUnits;
         }
         else
         { 
            foreach (IPolyLine3D polyLine in this.Tendon.Geometry.PolyLines)
            {
               length += GeomOperation.GetLength(polyLine);
            }
         }

         // get the result
         return (this.Tendon as ITendonCalculationData).InitialTendonTension / SteelElasticModulus * length;
      }
   }
}
