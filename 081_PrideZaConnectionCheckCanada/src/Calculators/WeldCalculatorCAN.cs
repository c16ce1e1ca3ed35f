using GALVENO;
using GALVENO.Services.Setup.Steel;
using GALVENO.Services.Setup.Steel.Canada;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using AnalysisModelCreatorConnection;

namespace PrideZa.ConnectionCheckCanada.Calculators
{
    /// <summary>
    /// Calculator for welds
    /// </summary>
    public class WeldCalculatorCAN
    {
        #region Private memebers

        /// <summary>
        /// Context for weld calculation
        /// </summary>
        private readonly WeldCheckResDataExt ctx;

        /// <summary>
        /// Stress results of weld elements
        /// </summary>
        private WeldStressValuesElements WeldStressElems { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Std ctor
        /// </summary>
        /// <param name="ctx"></param>
        public WeldCalculatorCAN(WeldCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        #endregion

        #region Public methods

        /// <summary>       
        /// Initialize the calculation
        /// </summary>
        /// <param name="weld"></param>
        /// <param name="weldStressElements"></param>
        /// <param name="loadCase"></param>
        /// <param name="welds"></param>
        /// <param name="connectionSetup"></param>
        public void Initialize(IOpenWeld weld, WeldStressValuesElements weldStressElements, KeyValuePair<int, string> loadCase, IEnumerable<WeldStressValuesElements> welds, IConnectionSetup connectionSetup)
        {
            WeldStressElems = weldStressElements;
            ctx.Id = weld.UniqueId;
            ctx.Name = weld.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.Thickness = CalculatorUtil.GetWeldThickness(weld);  
            // Throws a NullReferenceException if the steel setup is not an ISteelSetupCanada.
            ctx.PhiW = (connectionSetup.SteelSetup as ISteelSetupCanada).Weld_Fiw;
            ctx.WeldType2 = weld.WeldType;
            ctx.MaterialName = weld.Material.Name;
            ctx.Xu = AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);
            ctx.FuBaseMetal = CalculatorUtil.GetWeldBaseMetalUltimateStrength(weld);
            ctx.BaseMetalCapacity = connectionSetup.BaseMetalCapacity;

            // Fixed at 1, so the fillet resistance is never reduced by Mw here.
            ctx.Mw = 1;

            // Must run before the element length and fusion area are calculated, because those use
            // WeldElemArea, which SetMaxWeldElemForceAndAngle sets.
            SetMaxAngleExtForce(welds);
            SetMaxWeldElemForceAndAngle();

            ctx.LegSize = CalculatorUtil.GetLegSize(weld);
            ctx.LengthElem = GetWeldElemLength();
            ctx.Length = GetWeldLength();
            ctx.FusionAreaElem = GetFusionArea();
        }

        /// <summary>
        /// Execute all checks
        /// </summary>
        public void ExecuteChecks()
        {
            ctx.WeldResistance = GetWeldResistance();
            if (ctx.BaseMetalCapacity)
            {
                ctx.BaseMetalResistance = GetBaseMetalResistance();
                // When base metal capacity is off, UnityCheckBaseMetal keeps whatever value the
                // context already held and is still included in the maximum.
                ctx.UnityCheckBaseMetal = GetUnityCheckBaseMetal();
            }

            ctx.Rnd = GetDecisiveWeldResistance();
            ctx.UnityCheckWeld = GetUnityCheckWeld();
            ctx.MaxUnityCheck = GetDecisiveUnityCheck();
            ctx.CheckStatus = GetCheckStatus();

        }

        #endregion

        #region Private methods
        /// <summary>
        /// This is the length of the governing element only. A zero Thickness gives infinity or
        /// NaN.
        /// </summary>
        private double GetWeldElemLength() => ctx.WeldElemArea / ctx.Thickness;
        /// <summary>
        /// Assumes all elements have the same length as the governing element.
        /// </summary>
        private double GetWeldLength() => ctx.LengthElem * WeldStressElems.Count;
        private double GetFusionArea() => ctx.LegSize * ctx.LengthElem;


        /// <summary>
        /// Calculate the equivalent stress
        /// </summary>
        /// <param name="sigmaPerpendicular"></param>
        /// <param name="taux"></param>
        /// <param name="tauy"></param>
        /// <returns></returns>
        private static double CalculateEquivalentStress(double sigmaPerpendicular, double taux, double tauy) => Math.Sqrt((Math.Pow(Math.Abs(sigmaPerpendicular) - Math.Abs(taux), 2) + Math.Pow(Math.Abs(sigmaPerpendicular) - Math.Abs(tauy), 2) + Math.Pow(Math.Abs(taux) - Math.Abs(tauy), 2)) / 2);

        /// <summary>
        /// Get weld element force vector
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        private static Vector3D GetWeldElemForceVector(WeldStressValuesElement elem)
        {
            double x = elem.SigmaPerpendicular * elem.ElementArea;
            double y = elem.Taux * elem.ElementArea;
            double z = elem.Tauy * elem.ElementArea;

            // Components are reordered so the shear stresses map to X and Y and the perpendicular
            // stress to Z; the angle calculation measures against the X axis, so changing this
            // order changes every angle.
            return new Vector3D(y, z, x);
        }

        /// <summary>
        /// Get angle between two vectors
        /// </summary>
        /// <param name="vector1"></param>
        /// <param name="vector2"></param>
        /// <returns></returns>
        private static double GetAngleBetweenVectors(Vector3D vector1, Vector3D vector2) => Math.Acos(Math.Round((vector1 | vector2) / ((vector1.Magnitude * vector2.Magnitude)), 14));

        /// <summary>
        /// Idealize angle
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        private static double AngleTransform(double angle)
        {
            // Folds the result into 0 to pi/2, so a force and its reverse give the same angle; 120
            // degrees becomes 60 degrees.
            if (angle > (Math.PI / 2))
                return Math.PI - angle;

            return angle;
        }

        /// <summary>
        /// Get angle between external force and weld
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        private static double CalculateAngleExtForce(WeldStressValuesElement elem)
        {
            var force = GetWeldElemForceVector(elem).Normalize;
            var dir = new Vector3D(1, 0, 0);

            return AngleTransform(GetAngleBetweenVectors(force, dir));
        }

        /// <summary>
        /// Calculates a maximum angle of external force that defines weld.
        /// Used for weld resistance calculation.
        /// </summary>
        /// <param name="welds"></param>
        private void SetMaxAngleExtForce(IEnumerable<WeldStressValuesElements> welds)
        {
            // This is the largest angle over every element of every weld passed in, not only this
            // weld. ExecuteChecks never reads it; the resistance uses Theta1Weld.
            ctx.Theta2Weld = double.MinValue;
            foreach (var weldElemForces in welds)
            {
                foreach (KeyValuePair<int, WeldStressValuesElement> elem in weldElemForces)
                {
                    var angle = CalculateAngleExtForce(elem.Value);
                    ctx.Theta2Weld = Math.Max(ctx.Theta2Weld, angle);
                }
            }
        }

        /// <summary>
        /// Calculates a maximum external force and the angle between external force and weld. 
        /// The forces are multiplied with the area of element.
        /// </summary>
        private void SetMaxWeldElemForceAndAngle()
        {
            // Starting at MinValue means the first element always becomes the governing one. If
            // the weld has no elements, Fn stays at MinValue and WeldElemArea is never set.
            ctx.Fn = double.MinValue;
            ctx.FnWeld = 0;

            foreach (WeldStressValuesElement elem in WeldStressElems.Values)
            {
                var forceVector = GetWeldElemForceVector(elem);
                double f = forceVector.Magnitude;

                // The governing element is the one with the largest resultant force. Theta1Weld
                // and WeldElemArea are both taken from this element, so the resistance is checked
                // against the same element that sets Fn.
                if (f > ctx.Fn)
                {
                    ctx.Fn = f;
                    ctx.Theta1Weld = CalculateAngleExtForce(elem);
                    ctx.WeldElemArea = elem.ElementArea;
                }

                var sigmaVonMises = CalculateEquivalentStress(elem.SigmaPerpendicular, elem.Taux, elem.Tauy);

                // FnWeld sums the equivalent stress times area over all elements. No check in this
                // class reads it.
                ctx.FnWeld += sigmaVonMises * elem.ElementArea;
            }
        }

        /// <summary>
        /// Decide what weld resistance to call
        /// </summary>
        /// <returns></returns>
        private double GetWeldResistance()
        {
            if (ctx.WeldType2.IsPJP())
                return GetWeldResistanceForPJPWeld();

            return GetWeldResistanceForFilletWeld();
        }

        /// <summary>
        /// Calculate weld resistance of the PJP weld
        /// </summary>
        /// <returns></returns>
        private double GetWeldResistanceForPJPWeld()
        {
            return (0.67 * ctx.PhiW * ctx.WeldElemArea * ctx.Xu);
        }

        /// <summary>
        /// Calculate weld resistance of the fillet weld
        /// </summary>
        /// <returns></returns>
        private double GetWeldResistanceForFilletWeld()
        {
                // Directional strength increase: the factor runs from 1.0 when the governing force
                // is parallel to the weld (angle 0) to 1.5 when it is perpendicular (angle pi/2).
                // For example, at 30 degrees sin is 0.5, 0.5^1.5 is about 0.354, and the factor is
                // about 1.18.
                return (0.67 * ctx.PhiW * ctx.WeldElemArea * ctx.Xu * (1 + 0.5 * Math.Pow(Math.Sin(ctx.Theta1Weld), 1.5))) * ctx.Mw;
        }

        /// <summary>
        /// Calculates base metal resistance
        /// </summary>
        /// <returns></returns>
        private double GetBaseMetalResistance()
        {
            return (0.67 * ctx.PhiW * ctx.FusionAreaElem * ctx.FuBaseMetal);
        }

        /// <summary>
        /// Decides weld resistance
        /// </summary>
        /// <returns></returns>
        private double GetDecisiveWeldResistance()
        {
            // When base metal capacity is off, BaseMetalResistance is never calculated, so only
            // the weld resistance applies.
            if (!ctx.BaseMetalCapacity)
                return ctx.WeldResistance;
            return Math.Min(ctx.WeldResistance, ctx.BaseMetalResistance);
        }

        /// <summary>
        /// Calculates unity check of weld
        /// </summary>
        /// <returns></returns>
        private double GetUnityCheckWeld()
        {
            // Divides by the weld resistance alone, not by Rnd; the base metal ratio is taken
            // separately and combined in GetDecisiveUnityCheck.
            return ctx.Fn / ctx.WeldResistance;
        }
        /// <summary>
        /// Calculates unity check of base metal
        /// </summary>
        /// <returns></returns>
        private double GetUnityCheckBaseMetal()
        {
            if (!ctx.BaseMetalCapacity)
            {
                return 0;
            }
            return ctx.Fn / ctx.BaseMetalResistance;
        }

        /// <summary>
        /// Decide what unity check to output
        /// </summary>
        /// <returns></returns>
        private double GetDecisiveUnityCheck()
        {
            return Math.Max(ctx.UnityCheckWeld, ctx.UnityCheckBaseMetal);
        }

        /// <summary>
        /// Get check status
        /// </summary>
        /// <returns></returns>
        private bool GetCheckStatus()
        {
            // A ratio of exactly 1 passes. A NaN ratio fails, because the comparison is false.
            return ctx.MaxUnityCheck <= 1;
        }
        #endregion
    }
}
