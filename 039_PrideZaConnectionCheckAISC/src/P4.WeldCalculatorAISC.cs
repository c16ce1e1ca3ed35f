using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheckAISC;
using System;
using System.Collections.Generic;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Implementation of weld calculator
    /// </summary>
    public class WeldCalculatorAISC
    {
        #region Fields

        /// <summary>
        /// Result record for one weld and one load case.
        /// </summary>
        private readonly WeldCheckResDataExt ctx;

        private readonly IWeldSubcodeChecksAISC weldSubcodeCalculatorAISC;

        private readonly ISteelSetupAISC steelSetupAISC;

        #endregion
        #region Properties

        private WeldStressValuesElements WeldStressElems { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="WeldCalculatorAISC"/> class.
        /// </summary>
        public WeldCalculatorAISC(WeldCheckResDataExt ctx, AmericanSubcode designSubcode, ISteelSetupAISC steelSetupAISC)
        {
            this.ctx = ctx;
            this.steelSetupAISC = steelSetupAISC;
            weldSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<IWeldSubcodeChecksAISC>(designSubcode); 
        }

        public void Initialize(IOpenWeld weld, WeldStressValuesElements weldStressElems, KeyValuePair<int, string> loadCase, bool baseMetalCapacity)
        {
            WeldStressElems = weldStressElems;
            ctx.Thickness = CalculatorUtil.GetWeldThickness(weld);
            ctx.WeldType2 = weld.WeldType;
            ctx.MaterialName = weld.Material.Name;
            ctx.Fexx = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);
            ctx.Id = weld.UniqueId;
            ctx.Name = weld.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.BaseMetalCapacity = baseMetalCapacity;
            ctx.FuBaseMetal = CalculatorUtil.GetWeldBaseMetalUltimateStrength(weld);
            ctx.AiscDirectionalStrengthIncrease = AnalysisModelCreatorConnection.CodeBridgeAISC.UseDirectionalStrengthIncreaseForWeld(weld);

            // Must run before the length and stress steps, because it sets WeldElemArea and
            // ThetaWeld, which they read.
            SetMaxWeldElemForceAndAngle();
            ctx.LengthElem = GetWeldElemLength();
            // Weld length assumes every element has the governing element's length; for example
            // 0.01 m with 20 elements gives 0.2 m.
            ctx.Length = GetWeldLength();
            // Recomputed from the governing element's angle so the stored FnWeld matches Fn.
            ctx.FnWeld = GetWeldNominalStress(ctx.ThetaWeld, ctx.Fexx);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Execute the check of weld
        /// </summary>
        public void ExecuteChecks()
        {
            GetSubcodeCoefficient();
            WeldCheck();

            // The base metal check runs only when requested; otherwise UnityCheckBaseMetal keeps
            // its existing value.
            if (ctx.BaseMetalCapacity)
            {
                BaseMetalCheck();
                UnityCheckBaseMetalExt();
            }

            WeldResistanceCheck();
            UnityCheckWeldExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }
        #endregion

        #region Calculations methods

        /// <summary>
        /// Gets the subcode parameters needed for the calculation.
        /// </summary>
        private void GetSubcodeCoefficient()
        {
            weldSubcodeCalculatorAISC.GetCoefficient(ctx, steelSetupAISC);
        }

        #endregion

        #region Calculate weld values
        private double GetWeldElemLength()
        {
            // Element length is taken as area divided by throat thickness; a zero thickness gives
            // infinity.
            return ctx.WeldElemArea / ctx.Thickness;
        }

        private double GetWeldLength()
        {
            return ctx.LengthElem * WeldStressElems.Count;
        }

        private static Vector3D GetWeldElemForceVector(WeldStressValuesElement elem)
        {
            double stressN = elem.SigmaPerpendicular * elem.ElementArea;
            double stressX = elem.Taux * elem.ElementArea;
            double stressY = elem.Tauy * elem.ElementArea;

            // The normal stress becomes z and the two shear stresses x and y, scaled by element
            // area into forces.
            Vector3D vector3D = new Vector3D(stressX, stressY, stressN);
            return vector3D;
        }

        private static double GetAngleBetweenVectors(Vector3D vector1, Vector3D vector2)
        {
            // Rounding the cosine to 14 digits keeps small rounding excess beyond ±1 from making
            // Acos return NaN.
            return Math.Acos(Math.Round((vector1 | vector2) / (vector1.Magnitude * vector2.Magnitude), 14));
        }

        /// <summary>
        /// Transform the angle into angle in first quadrant.
        /// </summary>
        private static void AngleTransform(ref double angle)
        {
            // Folds angles in (90°,180°] back into [0°,90°], because load direction along the axis
            // does not change the strength; for example 120° becomes 60°.
            if (angle > Math.PI / 2.0)
            {
                angle = Math.PI - angle;
            }
        }

        /// <summary>
        /// Calculates angle between external force vector and x-axis of weld coordinate system.
        /// </summary>
        private static double CalculateAngleExtForce(WeldStressValuesElement elem)
        {
            Vector3D vector = GetWeldElemForceVector(elem);

            // A zero force vector normalizes to NaN, so the angle and its quotient become NaN, and
            // that element is never chosen.
            double v = GetAngleBetweenVectors(vector.Normalize, new Vector3D(1.0, 0.0, 0.0));
            AngleTransform(ref v);
            return v;
        }

        /// <summary>
        /// Set the maximal weld element forces.
        /// </summary>
        private void SetMaxWeldElemForceAndAngle()
        {
            // The governing element is the one with the highest force-to-strength ratio, not the
            // highest force; if no element beats zero, Fn stays at Double.MinValue.
            double maxQuotient = 0;
            ctx.Fn = Double.MinValue;

            foreach (WeldStressValuesElement elem in WeldStressElems.Values)
            {
                Vector3D vector = GetWeldElemForceVector(elem);
                double force = vector.Magnitude;
                double v = CalculateAngleExtForce(elem);
                double stress = GetWeldNominalStress(v, ctx.Fexx);
                double quotient = force / stress;
                if (maxQuotient < quotient)
                {
                    ctx.Fn = force;
                    ctx.ThetaWeld = v;
                    ctx.WeldElemArea = elem.ElementArea;
                    maxQuotient = quotient;
                }
            }
        }

        /// <summary>
        /// weld coordinate system
        /// The x-axis is oriented to the first projection point of the element on the
        /// middle sheet. The z-axis of the weld coordinate system is perpendicular to the plane,
        /// in which the weld element lies. The y-axis completes the right-hand Cartesian system
        /// and is oriented towards the center of the weld element.
        /// </summary>
        private double GetWeldNominalStress(double thetaWeld, double fexx)
        {
            if (ctx.AiscDirectionalStrengthIncrease)
            {
                return GetNominalStressWithDirectionalStrengthIncrease(thetaWeld, fexx);
            }

            return GetNominalStressWithoutDirectionalStrengthIncrease(fexx);
        }

        private static double GetNominalStressWithDirectionalStrengthIncrease(double thetaWeld, double fexx)
        {
            // Strength rises with the load angle; at 90°, sin = 1 gives 0.6·Fexx·1.5 = 0.9·Fexx.
            double singleStrLoadCap = 0.6 * fexx * (1.0 + 0.5 * Math.Pow(Math.Sin(thetaWeld), 1.5));

            return singleStrLoadCap;
        }

        private static double GetNominalStressWithoutDirectionalStrengthIncrease(double fexx)
        {
            double singleStrLoadCap = 0.6 * fexx;

            return singleStrLoadCap;
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Gets the weld unity check.
        /// </summary>
        public void WeldCheck()
        {
            weldSubcodeCalculatorAISC.WeldCheck(ctx);
        }

        /// <summary>
        /// Gets the base metal unity check.
        /// </summary>
        public virtual void BaseMetalCheck()
        {
            weldSubcodeCalculatorAISC.BaseMetalCheck(ctx);
        }

        /// <summary>
        /// Gets the min resistance.
        /// </summary>
        public void WeldResistanceCheck()
        {
            // Design resistance is the weaker of weld and base metal when base metal is checked.
            ctx.Rnd = ctx.BaseMetalCapacity ? Math.Min(ctx.WeldResistance, ctx.BaseMetalResistance) : ctx.WeldResistance;
        }

        public void UnityCheckWeldExt()
        {
            ctx.UnityCheckWeld = ctx.Fn / ctx.WeldResistance;
        }

        public void UnityCheckBaseMetalExt()
        {
            ctx.UnityCheckBaseMetal = ctx.BaseMetalCapacity ? ctx.Fn / ctx.BaseMetalResistance : 0;
        }

        /// <summary>
        /// Sets the max unity check of the weld and base metal checks.
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = Math.Max(ctx.UnityCheckWeld, ctx.UnityCheckBaseMetal);
        }

        public void CheckStatusExt()
        {
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }

        #endregion
    }
}
