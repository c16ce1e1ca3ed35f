/*
 * Holds the results of an SIA ultimate torsion check for one combination as settable values, and
 * rescales the inherited CheckAngle from ratios of those values. Each Check method compares one
 * resistance with TorsionResistanceConcrete to 1e-6. The matching Calc method updates CheckAngle,
 * calls CheckPhi and returns a factor. The properties must be filled before either kind of method
 * is called.
 */
using System;
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint{
  namespace Results.SIA{
    [Serializable]
    public class ResULSTorsionOneCombiSIA : ResOneCombiBase, IResULSTorsionOneCombiSIA{
      #region "Constructors"
      /// <summary>
      /// The parameterless form fixes the combination type to SIA and leaves the check angle null.
      /// Both constructors pass 4 * 7 * 24 * 3600, which is 2,419,200, to the base.
      /// </summary>
      public ResULSTorsionOneCombiSIA() : base(CalculationType.SIA_ULSTorsion, CombinationType.SIA, 4 * 7 * 24 * 3600, null){}

      public ResULSTorsionOneCombiSIA(CombinationType combinationType, double? checkAngle) 
        : base(CalculationType.SIA_ULSTorsion, combinationType, 4 * 7 * 24 * 3600, checkAngle){ }
      #endregion

      #region "Public properties"
      public double AreaEnclosed { get; set; }

      public double PerimeterCenterline { get; set; }

      public double WallThickness { get; set; }

      public double alpha { get; set; }

      public double StrutAngle { get; set; }

      public double LongitudinalSteelArea { get; set; }

      public double PrestressingSteelArea { get; set; }

      public double StirrupArea { get; set; }

      public double StirrupDesignStrength { get; set; }
  
      public double EffectiveDepth { get; set; }

      public double TensileStrength { get; set; }

      public double CompressionFactor { get; set; }

      public double epsilonv { get; set; }

      public double DepthFactor { get; set; }

      public double ConcreteTorsionStress { get; set; }

      public double TorsionResistanceConcrete { get; set; }

      public double trdmax { get; set; }

      public double TorsionResistanceSteel { get; set; }

      public double TorsionResistance { get; set; }

      public double InfinityCheckValue { get; set; }

      #endregion

      #region "Public methods"
      /// <summary>
      /// True when the overall resistance equals the concrete resistance to within 1e-6.
      /// </summary>
      public bool CheckTrdcCheckValue(){
        return TorsionResistance.IsEqual(TorsionResistanceConcrete, 1e-6);
      }

      /// <summary>
      /// The ratio is trdmax times tan(CheckAngle) over ConcreteTorsionStress. When
      /// Extension.IsZero does not flag it, the factor is cot(CheckAngle) divided by the ratio.
      /// </summary>
      public double CalcTrdcCheckValue(){
        if (!Extension.IsZero(trdmax * Math.Tan(Degrees.ToRadians(CheckAngle))/ ConcreteTorsionStress, 1e-6)){
          var newCheckValue = 1 / Math.Tan(Degrees.ToRadians(CheckAngle)) / (trdmax * Math.Tan(Degrees.ToRadians(CheckAngle)) / ConcreteTorsionStress);
          // The new angle's tangent is 1 / newCheckValue. For 45° and a ratio of 2, the factor is
          // 0.5 and the angle becomes about 63.43°.
          CheckAngle = Degrees.ToDegrees(Math.Atan(1 / newCheckValue));
          CheckPhi();
          return newCheckValue;
        }
        else if (!Extension.IsZero(Degrees.ToRadians(CheckAngle), 0.1)){
          // Divides the angle by 10, passes it through Degrees.ToDegrees and returns it, or 0 if
          // it is null.
          CheckAngle = Degrees.ToDegrees(CheckAngle / 10);
          CheckPhi();
          return CheckAngle ?? 0;
        }
        return 0;
      }

      public bool CheckTrdmaxCheckValue(){
        return trdmax.IsEqual(TorsionResistanceConcrete, 1e-6);
      }

      public double CalcTrdmaxCheckValue(){
        // Same steps as CalcTrdcCheckValue, but the ratio uses TorsionResistanceConcrete in place
        // of trdmax.
        if (!Extension.IsZero(TorsionResistanceConcrete * Math.Tan(Degrees.ToRadians(CheckAngle)) / ConcreteTorsionStress, 1e-6)){
          var newCheckValue = 1 / Math.Tan(Degrees.ToRadians(CheckAngle)) / (TorsionResistanceConcrete * Math.Tan(Degrees.ToRadians(CheckAngle)) / ConcreteTorsionStress);
          CheckAngle = Degrees.ToDegrees(Math.Atan(1 / newCheckValue));
          CheckPhi();
          return newCheckValue;
        }
        else if (!Extension.IsZero(Degrees.ToRadians(CheckAngle), 0.1)){
          CheckAngle = Degrees.ToDegrees(CheckAngle / 10);
          CheckPhi();
          return CheckAngle ?? 0;
        }
        return 0;
      }

      public bool CheckTrdsCheckValue(){
        return TorsionResistanceSteel.IsEqual(TorsionResistanceConcrete, 1e-6);
      }

      public double CalcTrdsCheckValue(){
        // Here the ratio is the steel resistance over the concrete resistance, with no tangent or
        // stress term.
        if (!Extension.IsZero(TorsionResistanceSteel / TorsionResistanceConcrete, 1e-6)){
          var newCheckValue = 1 / Math.Tan(Degrees.ToRadians(CheckAngle)) / (TorsionResistanceSteel / TorsionResistanceConcrete);
          CheckAngle = Degrees.ToDegrees(Math.Atan(1 / newCheckValue));
          CheckPhi();
          return newCheckValue;
        }
        else if (!Extension.IsZero(Degrees.ToRadians(CheckAngle), 0.1)){
          CheckAngle = Degrees.ToDegrees(CheckAngle / 10);
          CheckPhi();
          return CheckAngle ?? 0;
        }
        return 0;
      }
      #endregion
    }
  }
}
