/*
 * Computes a weld check for one weld and one load case, writing every input and result into the
 * WeldCheckResDataExt passed to the constructor. Initialize copies weld, material and load-case
 * data into that object and derives the strength and beta factors. ExecuteChecks then finds the
 * most loaded weld element, works out the element and total weld lengths, reduces them, and
 * compares the element force with the weld-metal and base-metal resistances. Each step reads
 * values stored by earlier ones, so Initialize must run before ExecuteChecks, and the step order
 * inside ExecuteChecks must be kept.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Extensions;
using SyneLin.Connections.Model;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckSNIP
{
    public class WeldCalculatorSNIP
    {
        /// <summary>
        /// Result object shared with the caller; every step reads and writes its properties instead
        /// of returning values.
        /// </summary>
        private readonly WeldCheckResDataExt ctx;
        /// <summary>
        /// Set by Initialize and read by the check steps, so these are null until Initialize runs.
        /// </summary>
        private IOpenWeld weld;
        private IDictionary<IOpenWeld, double> weldLengths;
        private WeldStressValuesElements weldStressElems;

        public WeldCalculatorSNIP(WeldCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(IOpenWeld weld, WeldStressValuesElements wldStressElems, KeyValuePair<int, string> lc, double phiCoeff, IEnumerable<WeldStressValuesElements> welds, IDictionary<IOpenWeld, double> weldLengths)
        {
            this.weld = weld;
            this.weldStressElems = wldStressElems;
            this.weldLengths = weldLengths;

            // base metal
            var baseMaterial1 = weld.ConnectedParts[0].Material as IMatSteel;
            var fuBase1 = baseMaterial1.GetFu(thickness: weld.ConnectedParts[0].Thickness);

            var baseMaterial2 = weld.ConnectedParts[1].Material as IMatSteel;
            var fuBase2 = baseMaterial2.GetFu(thickness: weld.ConnectedParts[1].Thickness);

            // The weaker of the two connected parts governs; for example, 470E6 and 510E6 give
            // 470E6.
            ctx.FuBaseMetal = Math.Min(fuBase1, fuBase2);

            ctx.Id = weld.UniqueId;
            ctx.Name = weld.Name;
            ctx.WeldType2 = weld.WeldType;
            ctx.MaterialName = weld.Material.Name;
            ctx.LoadCaseId = lc.Key;
            ctx.LoadCase = lc.Value;

            ctx.Thickness = CalculatorUtil.GetWeldThickness(weld);
            ctx.Fuw = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);
            ctx.GammaC = phiCoeff;
            ctx.LegSize = CalculatorUtil.GetLegSize(weld);

            // Runs last because it reads Fuw, FuBaseMetal and LegSize, which are stored above.
            GetFactors();
        }

        private void GetFactors()
        {
            // An Fuw of exactly 490E6 still gets 1.25; anything above it gets 1.35.
            ctx.GammaWm_SNIP = ctx.Fuw <= 490E6 ? 1.25 : 1.35;
            ctx.Rwf_SNIP = UtilSNIP.GetWeldMetalStrength(ctx.Fuw, ctx.GammaWm_SNIP);
            ctx.Rwz_SNIP = UtilSNIP.GetBaseMetalStrength(ctx.FuBaseMetal);

            var weldingMaterialRUS = weld.Material.WeldingMaterial as IWeldingMaterialRUS;
            ctx.WeldPositionSNIP = weldingMaterialRUS.GetWeldPosition();

            ctx.WeldingTypeSNIP = weldingMaterialRUS.WeldingType;
            ctx.BetaF_SNIP = UtilSNIP.GetBetaFcoeff(ctx.WeldingTypeSNIP, ctx.WeldPositionSNIP, ctx.LegSize);
            ctx.BetaZ_SNIP = UtilSNIP.GetBetaZcoeff(ctx.WeldingTypeSNIP, ctx.WeldPositionSNIP, ctx.LegSize);
        }

        private void GetMaxWeldElemForce()
        {
            // Starting at double.MinValue lets the first element always replace it. With no
            // elements, Fn keeps that value and WeldElemArea keeps its previous value.
            ctx.Fn = double.MinValue;
            foreach (var elem in weldStressElems.Values)
            {
                var force = GetWeldElemForce(elem);
                if (force > ctx.Fn)
                {
                    ctx.Fn = force;
                    ctx.WeldElemArea = elem.ElementArea;
                }
            }
        }

        /// <summary>
        /// Each stress component is multiplied by the element area, and the three products are
        /// combined as a vector length; for example, sigma 3, taux 4 and tauy 0 on area 1 give 5.
        /// </summary>
        private double GetWeldElemForce(WeldStressValuesElement elem)
        {
            var sigma_x = elem.SigmaPerpendicular * elem.ElementArea;
            var tau_x = elem.Taux * elem.ElementArea;
            var tau_y = elem.Tauy * elem.ElementArea;
            var v = new Vector3D(tau_x, tau_y, sigma_x);
            return v.Magnitude;
        }

        private void GetWeldElemLength()
        {
            // Uses the area of the most loaded element found by GetMaxWeldElemForce, so this step
            // must run after it.
            ctx.LengthElem = ctx.WeldElemArea / ctx.Thickness;
        }

        private void GetWeldLength()
        {
            // try to find weld in the welded plates (for closed weld)
            if (weldLengths.TryGetValue(weld, out var weldLength))
            {
                ctx.Length = weldLength;
                ctx.IsClosedWeld = true;
                return;
            }

            // try to find weld by UniqueId only
            var weldForClosedWeld = weldLengths.Keys.FirstOrDefault(w => w.UniqueId == weld.UniqueId);
            if (weldForClosedWeld != null && weldLengths.TryGetValue(weldForClosedWeld, out weldLength))
            {
                ctx.Length = weldLength;
                ctx.IsClosedWeld = true;
                return;
            }

            // otherwise use element length times number of elements
            ctx.Length = ctx.LengthElem * weldStressElems.Count;
        }

        private void GetDesignWeldLength()
        {
            // Fixed deduction from the total length; for example, 0.2 becomes 0.19.
            ctx.LengthReduced = ctx.Length - 0.01;
        }

        private void GetDesignWeldElemLength()
        {
            // Scales the element length by the same ratio as the total length; for example, 0.02 ×
            // 0.19 / 0.2 = 0.019.
            ctx.LengthElemReduced = (ctx.LengthElem * ctx.LengthReduced) / ctx.Length;
        }

        public void ExecuteChecks()
        {
            // Each step reads ctx values stored by the step before it.
            GetMaxWeldElemForce();
            GetWeldElemLength();
            GetWeldLength();
            GetDesignWeldLength();
            GetDesignWeldElemLength();
            WeldResistanceCheck();
            BaseMetalCheck();
            UnityCheckWeldExt();
            UnityCheckBaseMetalExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        public void WeldResistanceCheck()
        {
            // Resistance of one element over its reduced length, scaled by GammaC, which
            // Initialize took from phiCoeff.
            ctx.Rnd = ctx.BetaF_SNIP * ctx.LegSize * ctx.LengthElemReduced * ctx.Rwf_SNIP * ctx.GammaC;
        }

        public void BaseMetalCheck()
        {
            ctx.BaseMetalResistance = ctx.BetaZ_SNIP * ctx.LegSize * ctx.LengthElemReduced * ctx.Rwz_SNIP * ctx.GammaC;
        }

        public void UnityCheckWeldExt()
        {
            // Divides the largest element force by the resistance of a single element, so both
            // values refer to one element.
            ctx.UnityCheckWeld = ctx.Fn / ctx.Rnd;
        }

        public void UnityCheckBaseMetalExt()
        {
            ctx.UnityCheckBaseMetal = ctx.Fn / ctx.BaseMetalResistance;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = Math.Max(ctx.UnityCheckWeld, ctx.UnityCheckBaseMetal);
        }

        public void CheckStatusExt()
        {
            // Passes only when the ratio is below 1; a ratio of exactly 1 fails.
            ctx.CheckStatus = ctx.MaxUnityCheck < 1d;
        }
    }
}
