/*
 * Extends the shared weld detailing checks with four EN checks on a single weld. These cover the
 * recommended minimum throat, the minimum throat for ductility, ultimate strength and the minimum
 * thickness of each connected part. It also overrides the decisive minimum throat as the largest
 * of the allowed, recommended and ductility minimums. The ductility minimum exists only when the
 * check result data is a weld formulas context; otherwise it is 0 and never triggers.
 */
using GALVENO;
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN
{
    /// <summary>
    /// Weld Detailing Calculator
    /// </summary>
    public class WeldDetailingCalculatorEN : WeldDetailingCalculator
    {
        /// <summary>
        /// WeldDetailingCalculatorEN
        /// </summary>
        /// <param name="weld"> weld. </param>
        /// <param name="weldDetailingData"> weldDetailingData. </param>
        /// <param name="weldDetailingConstraints"> weldDetailingConstraints. </param>
        /// <param name="baseCheckResData"> baseCheckResData. </param>
        /// <param name="weldDetailingChecks"> weldDetailingChecks. </param>
        public WeldDetailingCalculatorEN(IOpenWeld weld, IWeldDetailingData weldDetailingData, IWeldDetailingConstraints weldDetailingConstraints, IBaseCheckResData baseCheckResData, IDetailingChecks weldDetailingChecks) : base(weld, weldDetailingData, weldDetailingConstraints, baseCheckResData, weldDetailingChecks)
        {
        }

        /// <inheritdoc/>
        public override void ExecuteChecks()
        {
            // Base checks run first, so the EN detailing checks are appended after any base
            // results.
            base.ExecuteChecks();

            CheckFilletWeldRecommendedMinThroatSize();
            CheckFilletWeldMinThroatSizeConsideringDuctility();
            CheckFilletWeldMaxUltimateStrength();
            CheckMinimumPlateThickness();
        }

        /// <summary>
        /// Flags welds that meet the allowed minimum but not the recommended one.
        /// </summary>
        private void CheckFilletWeldRecommendedMinThroatSize()
        {
            // ta,A.prof
            double minThroatSizeAllowed = GetMinThroatSizeAllowed();
            // With the EN constraints, a 16 mm thickest part gives (sqrt(16) - 0.5) / 1000 = 3.5
            // mm.
            double recommendedMinThroatSize = WeldDetailingConstraints.GetFilletWeldRecommendedMinThroatSize(WeldDetailingData);

            // Welds already below the allowed minimum are skipped here, so the same weld is not
            // reported twice for size.
            if (WeldDetailingData.ThroatSize.IsGreaterOrEqual(minThroatSizeAllowed, 1e-06) && WeldDetailingData.ThroatSize.IsLesser(recommendedMinThroatSize, 1e-06))
            {
                // The message carries the recommended throat converted by
                // GetConstraintFilletWeldSize.
                WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldTooSmallRecommended(GetConstraintFilletWeldSize(recommendedMinThroatSize)));
            }
        }

        private void CheckFilletWeldMinThroatSizeConsideringDuctility()
        {
            double minThroatSizeConsideringDuctility = GetMinimumThroatSizeConsideringDuctility();
            // Any throat below the ductility minimum is flagged, whether or not it passes the
            // other minimums.
            if (WeldDetailingData.ThroatSize.IsLesser(minThroatSizeConsideringDuctility, 1e-06))
            {
                WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldTooSmallConsideringDuctility(GetConstraintFilletWeldSize(minThroatSizeConsideringDuctility)));
            }
        }

        /// <summary>
        /// Returns the largest ductility throat over the parts considered, or 0 when no formulas
        /// context is available.
        /// </summary>
        private double GetMinimumThroatSizeConsideringDuctility()
        {
            if (BaseCheckResData is IWeldFormulasContext formulasContext)
            {
                IList<double> minThroats = new List<double>();
                // For two-sided welds only ConnectedParts[1] is evaluated.
                if (Weld.Placement == WeldLinePlacemet.TwoSided)
                {
                    // calculation of throat size only on membering plate
                    minThroats.Add(WeldDetailingConstraints.GetFilletWeldMinThroatSizeConsideringDuctility(Weld, Weld.ConnectedParts[1], formulasContext));
                }
                else
                {
                    // In every other placement each connected part gives its own minimum, and the
                    // strictest one governs.
                    foreach (IWeldable connectedPart in Weld.ConnectedParts)
                    {
                        minThroats.Add(WeldDetailingConstraints.GetFilletWeldMinThroatSizeConsideringDuctility(Weld, connectedPart, formulasContext));
                    }
                }

                return minThroats.Max();
            }
            // A result of 0 means no ductility demand, so
            // CheckFilletWeldMinThroatSizeConsideringDuctility raises nothing.
            return 0;
        }

        private void CheckMinimumPlateThickness()
        {
            // Each connected part is checked separately, so a weld joining two thin parts can add
            // two checks.
            foreach (IWeldable connectedPart in Weld.ConnectedParts)
            {
                double minimumPlateThickness = WeldDetailingConstraints.GetMinimumPlateThicknessForWelds(connectedPart);
                // With EN constraints the minimum is 2.5 mm for a plate of a hollow-section beam
                // and 4 mm otherwise.
                if (connectedPart.Thickness.IsLesser(minimumPlateThickness, 1e-06))
                {
                    WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckMinimumPlateThicknessForWelds(GetNameForConnectedPart(connectedPart), minimumPlateThickness));
                }
            }
        }

        /// <summary>
        /// Recomputes all three minimums on each call rather than caching them.
        /// </summary>
        protected override double GetMinThroatSizeDecisive()
        {
            double minThroatSizeAllowed = GetMinThroatSizeAllowed();
            double recommendedMinThroatSize = WeldDetailingConstraints.GetFilletWeldRecommendedMinThroatSize(WeldDetailingData);
            double minThroatSizeConsideringDuctility = GetMinimumThroatSizeConsideringDuctility();
            // The strictest limit governs. For example, allowed 3 mm, recommended 3.5 mm and
            // ductility 4.2 mm give 4.2 mm.
            return new[] { minThroatSizeAllowed, recommendedMinThroatSize, minThroatSizeConsideringDuctility }.Max();
        }
    }
}
