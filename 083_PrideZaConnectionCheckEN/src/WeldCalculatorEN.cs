/*
 * Computes a weld's resistances, utilisation ratios and pass/fail status for one load case,
 * writing every input and result onto the WeldCheckResDataExt passed to the constructor.
 * Initialize must run first. It copies weld data into the context, finds the element with the
 * largest resultant force, and derives element and total weld length from that element's area.
 * ExecuteChecks then reads those values to fill resistances, the governing stresses, the ratios
 * and the status.
 */
using AnalysisModelCreatorConnection;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.ECEN;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckEN
{
    public class WeldCalculatorEN
    {
        /// <summary>
        /// Shared result record. Every step reads values that earlier steps wrote here, so the call
        /// order matters.
        /// </summary>
        private readonly WeldCheckResDataExt ctx;
        private ISteelSetupECEN steelSetupECEN;
        private IOpenWeld Weld { get; set; }
        private WeldStressValuesElements WeldStressElems { get; set; }

        public WeldCalculatorEN(WeldCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(IOpenWeld weld, WeldStressValuesElements weldStressElems, KeyValuePair<int, string> lc, ISteelSetupECEN steelSetupECEN, WeldCriteriaValuesElements weldCriteria, bool isHorizontalTying)
        {
            Weld = weld;
            WeldStressElems = weldStressElems;
            this.steelSetupECEN = steelSetupECEN;

            ctx.Thickness = CalculatorUtil.GetWeldThickness(weld);
            ctx.WeldType2 = weld.WeldType;
            ctx.Fuw = AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);
            ctx.MaterialName = CalculatorUtil.GetWeldMinFuName(weld);
            ctx.Id = weld.UniqueId;
            ctx.Name = weld.Name;
            ctx.LoadCaseId = lc.Key;
            ctx.LoadCase = lc.Value;
            ctx.WeldCriteria = weldCriteria;
            ctx.IsHorizontalTying = isHorizontalTying;

            // Keep this order: the force scan sets WeldElemArea, the element length divides it,
            // and the total length multiplies that length.
            this.GetMaxWeldElemForceAndAngle();
            this.GetWeldElemLength();
            this.GetWeldLength();
        }

        public void ExecuteChecks()
        {
            // Resistances and maximum stresses must exist before the ratios divide by them, and
            // the status reads MaxUnityCheck last.
            this.WeldResistance();
            this.WeldMaxStressStrain();
            this.UnityCheckWeldStressExt();
            this.UnityCheckWeldStrainExt();
            this.CheckStatusExt();
        }

        private void GetWeldElemLength()
        {
            // Element length is area over throat thickness; for example, 50 over 5 gives 10.
            ctx.LengthElem = ctx.WeldElemArea / ctx.Thickness;
        }

        public void GetWeldLength()
        {
            // Assumes every element has the length of the max-force element; weld area then equals
            // length times thickness again.
            ctx.Length = ctx.LengthElem * WeldStressElems.Count;
            ctx.WeldArea = ctx.Length * ctx.Thickness;
        }

        #region F, a

        private Vector3D GetWeldElemForceVector(WeldStressValuesElement elem)
        {
            double x = elem.SigmaPerpendicular * elem.ElementArea;
            double y = elem.Taux * elem.ElementArea;
            double z = elem.Tauy * elem.ElementArea;
            // Components are reordered: Taux goes to x, Tauy to y and the perpendicular force to
            // z.
            return new Vector3D(y, z, x);
        }

        private double GetAngleBetweenVectors(Vector3D vector1, Vector3D vector2)
        {
            // Dot product over the product of magnitudes gives the cosine. Rounding to 14 places
            // pulls noise such as 1.0000000000000002 back into Acos's domain, where it would
            // otherwise give NaN.
            return Math.Acos(Math.Round((vector1 | vector2) / (vector1.Magnitude * vector2.Magnitude), 14));
        }

        private void AngleTransform(ref double angle)
        {
            // Folds the angle into 0 to π/2, so a reversed force gives the same angle; for
            // example, 2π/3 becomes π/3.
            if (angle > Math.PI / 2)
            {
                angle = Math.PI - angle;
            }
        }

        private double CalculateAngleExtForce(WeldStressValuesElement elem)
        {
            Vector3D resultVector = GetWeldElemForceVector(elem);
            Vector3D unitVector = resultVector.Normalize;
            // Measured against x, which holds the Taux force, not the perpendicular one.
            double angle = GetAngleBetweenVectors(unitVector, new Vector3D(1, 0, 0));
            AngleTransform(ref angle);
            return angle;
        }

        /// <summary>
        /// Find the fillet weld element with the highest external force
        /// </summary>
        private void GetMaxWeldElemForceAndAngle()
        {
            // MinValue lets the first element always win. With no elements, Fn stays MinValue and
            // the angle and area keep their previous values. The strict comparison keeps the first
            // of equal forces.
            ctx.Fn = Double.MinValue;

            foreach (WeldStressValuesElement elem in WeldStressElems.Values)
            {
                Vector3D resultVector = GetWeldElemForceVector(elem);
                double forceMagnitude = resultVector.Magnitude;

                if (forceMagnitude > ctx.Fn)
                {
                    ctx.Fn = forceMagnitude;
                    ctx.ThetaWeld = CalculateAngleExtForce(elem);
                    ctx.WeldElemArea = elem.ElementArea;
                }
            }
        }

        #endregion F, a

        public void WeldResistance()
        {
            // Horizontal tying swaps GammaMu in for GammaM2 in both resistances.
            ctx.GammaM2 = Gamma();
            ctx.GammaMfi = steelSetupECEN.GammaMfi;
            ctx.GammaM0 = steelSetupECEN.GammaM0;
            // For example, fuw 490 and γ 1.25 give 0.9·490/1.25 = 352.8, and with βw 0.9 the
            // equivalent resistance is 490/1.125 ≈ 435.6.
            ctx.SigmaPerpendicularResistance = ctx.Fuw * 0.9 / Gamma();
            ctx.BetaW = CodeBridgeEN.GetWeldCorrelationCoeff(Weld);
            ctx.EquivalentStressResistance = ctx.Fuw / (Gamma() * ctx.BetaW);
        }

        protected double Gamma()
        {
            return ctx.IsHorizontalTying ? steelSetupECEN.GammaMu : steelSetupECEN.GammaM2;
        }

        /// <summary>
        /// Get the equivalent strain at the element with maximal equivalent stress. Also get maximal equivalent and perpendicular stress.
        /// </summary>
        public void WeldMaxStressStrain()
        {
            // Reset so that repeated calls do not add to earlier sums. Taux and Tauy are not reset
            // and keep their values if no element wins below.
            ctx.SigmaPerpendicular = 0;
            ctx.SigmaPerpendicularMax = 0;
            ctx.MaxEquivalentStress = 0;
            ctx.PlasticStrain = 0;
            ctx.PlasticCapacityArea = 0;
            ctx.PlasticCapacityAreaVal = 0;

            foreach (KeyValuePair<int, WeldStressValuesElement> stressData in WeldStressElems)
            {
                // Elements without a criteria entry are left out of the equivalent-stress maximum
                // and the plastic sums, but still count for the perpendicular maximum.
                if (ctx.WeldCriteria.TryGetValue(stressData.Key, out WeldCriteriaValuesElement elemCriteria))
                {
                    // Starting from 0 with a strict comparison, only positive equivalent stresses
                    // are recorded.
                    if (elemCriteria.EquivalentStress > ctx.MaxEquivalentStress)
                    {
                        ctx.MaxEquivalentStress = elemCriteria.EquivalentStress;
                        ctx.PlasticStrain = elemCriteria.EquivalentStrain;
                        ctx.SigmaPerpendicular = stressData.Value.SigmaPerpendicular;
                        ctx.Taux = stressData.Value.Taux;
                        ctx.Tauy = stressData.Value.Tauy;
                    }

                    ctx.PlasticCapacityArea += stressData.Value.ElementArea;
                    // Area-weighted stress sum, used later for the plastic capacity ratio.
                    ctx.PlasticCapacityAreaVal += stressData.Value.ElementArea * elemCriteria.EquivalentStress;
                }

                // Compares magnitudes but stores the signed value, so the sign of the governing
                // stress is kept.
                if (Math.Abs(stressData.Value.SigmaPerpendicular) > Math.Abs(ctx.SigmaPerpendicularMax))
                {
                    ctx.SigmaPerpendicularMax = stressData.Value.SigmaPerpendicular;
                }
            }
        }

        public void UnityCheckWeldStressExt()
        {
            (ctx.MaxUnityCheck, ctx.UnityCheckWeld, ctx.UnityCheckStress) = CalcUnityCheckWeldStressGeneral(ctx.MaxEquivalentStress, ctx.EquivalentStressResistance, ctx.SigmaPerpendicularMax, ctx.SigmaPerpendicularResistance);
        }

        public static (double, double, double) CalcUnityCheckWeldStressGeneral(double maxEquivalentStress, double equivalentStressResistance, double sigmaPerpendicularMax, double sigmaPerpendicularResistance)
        {
            // The larger ratio governs the overall result; for example 400/435.6 ≈ 0.92 against
            // 300/352.8 ≈ 0.85 gives 0.92 overall, 0.92 for the weld and 0.85 for the stress.
            double unityCheckWeld = maxEquivalentStress / equivalentStressResistance;
            // Abs is needed because the stored maximum keeps its sign.
            double unityCheckStress = Math.Abs(sigmaPerpendicularMax) / sigmaPerpendicularResistance;
            double maxUnityCheck = Math.Max(unityCheckWeld, unityCheckStress);
            return (maxUnityCheck, unityCheckWeld, unityCheckStress);
        }

        public void CheckStatusExt()
        {
            // Only the stress ratios decide the status; a ratio of exactly 1 passes and
            // PlasticCapacity is not considered.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }

        public void UnityCheckWeldStrainExt()
        {
            double weldCapacity = ctx.PlasticCapacityArea * ctx.EquivalentStressResistance;
            // The result is the area-weighted mean stress over the resistance. For example, areas
            // 10 and 30 at 200 and 400 give 14000/(40·435.6) ≈ 0.80. With no criteria matches,
            // this is 0/0.
            ctx.PlasticCapacity = ctx.PlasticCapacityAreaVal / weldCapacity;
        }

    }
}
