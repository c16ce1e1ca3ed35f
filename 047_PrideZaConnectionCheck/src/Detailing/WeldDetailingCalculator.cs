/*
 * Checks a weld against code-specific detailing limits and appends a detailing check entry to
 * WeldDetailingChecks for each limit it breaks. ExecuteChecks runs three checks in turn: throat
 * size against its minimum and maximum, the lap-joint maximum for one-sided fillets, and minimum
 * length. The ultimate-strength check is protected and not part of ExecuteChecks, so subclasses
 * can call it. Constraints give leg sizes, which are divided by √2 to compare with the throat
 * size, and reported limits are converted back through GetConstraintFilletWeldSize.
 */
using GALVENO;
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Linq;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionBasicTypes;
using AnalysisModelCreatorConnection;
using PrideZa.ConnectionCheck.GeometricCalculations;

namespace PrideZa.ConnectionCheck.Detailing
{
    public class WeldDetailingCalculator : IDetailingCalculator
    {
        protected IOpenWeld Weld { get; }
        
        protected IWeldDetailingData WeldDetailingData{ get; }

        protected IWeldDetailingConstraints WeldDetailingConstraints { get; }

        protected IBaseCheckResData BaseCheckResData { get; }

        protected IDetailingChecks WeldDetailingChecks { get; }
        
        public WeldDetailingCalculator(IOpenWeld weld, IWeldDetailingData weldDetailingData, IWeldDetailingConstraints weldDetailingConstraints, IBaseCheckResData baseCheckResData, IDetailingChecks weldDetailingChecks)
        {
            Weld = weld;
            WeldDetailingData = weldDetailingData;
            WeldDetailingConstraints = weldDetailingConstraints;
            BaseCheckResData = baseCheckResData;
            WeldDetailingChecks = weldDetailingChecks;
        }
        
        public virtual void ExecuteChecks()
        {
            CheckFilletWeldThroatSize();
            CheckFilletWeldMaxSizeConsideringLapJoint();
            CheckFilletWeldMinLength();
        }

        private void CheckFilletWeldThroatSize()
        {
            var minThroatSizeAllowed = GetMinThroatSizeAllowed();
            // Flooring the minimum and ceiling the maximum to five decimals widens the allowed
            // band slightly, so rounding noise does not raise a message. A minimum leg of 5 gives
            // a throat of 3.5355339, floored to 3.53553, and a maximum leg of 10 gives 7.0710678,
            // ceiled to 7.07107.
            var minThroatSizeAllowedRounded = System.Math.Floor(minThroatSizeAllowed * 100000) / 100000;
            var maxThroatSizeAllowed = GetMaxThroatSizeAllowed();
            var maxThroatSizeAllowedRounded = System.Math.Ceiling(maxThroatSizeAllowed * 100000) / 100000;

            if (WeldDetailingData.ThroatSize.IsLesser(minThroatSizeAllowedRounded, DetailingTolerance.WeldSize))
            {
                // The message reports the unrounded limit, converted to the size convention in
                // use.
                WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldTooSmall(GetConstraintFilletWeldSize(minThroatSizeAllowed)));
            }

            if (WeldDetailingData.ThroatSize.IsGreater(maxThroatSizeAllowedRounded, DetailingTolerance.WeldSize))
            {
                WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldTooBig(GetConstraintFilletWeldSize(maxThroatSizeAllowed)));
            }
        }

        protected double GetMinThroatSizeAllowed()
        {
            return WeldDetailingConstraints.GetWeldMinLegSize(WeldDetailingData) / System.Math.Sqrt(2);
        }
        
        private double GetMaxThroatSizeAllowed()
        {
            return WeldDetailingConstraints.GetWeldMaxLegSize(WeldDetailingData) / System.Math.Sqrt(2);
        }

        private void CheckFilletWeldMaxSizeConsideringLapJoint()
        {
            if (!CheckFilletWeldUsedInLapJoint(WeldDetailingData))
            {
                return;
            }

            // Unlike the plain throat check, this limit is not rounded.
            var maxThroatSizeAllowed = WeldDetailingConstraints.GetFilletWeldMaxLegSizeConsideringLapJoint(WeldDetailingData) / System.Math.Sqrt(2);


            if (WeldDetailingData.ThroatSize.IsGreater(maxThroatSizeAllowed, DetailingTolerance.WeldSize))
            {
                //the fillet weld may be too big and it may decrease the capacity, but the problem will not be resolved by increasing deep penetration
                if (GetMinThroatSizeDecisive() < maxThroatSizeAllowed)
                {
                    WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldIsTooBigForLapJoint(GetConstraintFilletWeldSize(maxThroatSizeAllowed)));
                }
                //it is not possible to weld the given connected plates with the given geometrical parameters, it is necessary to change the geometry
                else
                {
                    WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldIsTooBigDeepPenetrationNecessary(GetConstraintFilletWeldSize(maxThroatSizeAllowed)));
                }
            }
        }

        /// <summary>
        /// Subclasses can override this to change the lower bound used in the lap-joint decision.
        /// </summary>
        protected virtual double GetMinThroatSizeDecisive()
        {
            return GetMinThroatSizeAllowed();
        }

        private void CheckFilletWeldMinLength()
        {
            var minLengthAllowed = WeldDetailingConstraints.GetWeldMinLength(WeldDetailingData);

            // Circular welds are exempt from the minimum length, and the weld-size tolerance is
            // reused for this length comparison.
            if (!WeldDetailingData.IsWeldCircular && WeldDetailingData.WeldLength.IsLesser(minLengthAllowed, DetailingTolerance.WeldSize))
            {
                WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldTooShort(minLengthAllowed));
            }
        }

        protected void CheckFilletWeldMaxUltimateStrength()
        {
            // Takes the lowest Fu among the connected parts, each at its own thickness. A part
            // whose material is not IMatSteel contributes 0, and an empty ConnectedParts makes Min
            // throw.
            var weldedPartsMinimalFu = Weld.ConnectedParts.Select(x => (x.Material as IMatSteel)?.GetFu(x.Thickness) ?? 0).Min();
            // The weld is flagged when its material Fu exceeds that minimum by more than 1e-10.
            if (AnalysisModelCreatorOperations.GetWeldMaterialFu(Weld).IsGreater(weldedPartsMinimalFu, 1e-10))
            {
                WeldDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldMaximumUltimateStrength(weldedPartsMinimalFu));
            }
        }

        protected double GetConstraintFilletWeldSize(double throatSize)
        {
            // WeldDetailingChecks must implement IDetailingChecksWeld, because the cast result is
            // used without a null check.
            var detailingChecksWeld = WeldDetailingChecks as IDetailingChecksWeld;
            
            //if calculating PJP weld
            if (detailingChecksWeld.IsPJPWeld)
            {
                // Both branches report a leg size, so a throat of 5 becomes about 7.071; only a
                // fillet weld checked by throat size returns the throat unchanged.
                return throatSize * System.Math.Sqrt(2);
            }
            
            //if calculating fillet weld
            //if fillet weld, but according to the settings fillet weld is checked by leg size
            if (detailingChecksWeld.UseFilletWeldLegSize)
            {
                return throatSize * System.Math.Sqrt(2);
            }
            
            return throatSize;
        }

        protected static string GetNameForConnectedPart(IWeldable part)
        {
            // Only unnamed plates get a generated name; any other unnamed part returns its Name as
            // it is, empty or null.
            if (string.IsNullOrEmpty(part.Name))
            {
                if (part is IPlate plate)
                {
                    return plate.GetAssemblyNameCombinedWithShortPlateNameWithSequenceNumber();
                }
            }
            return part.Name;
        }

        public static bool CheckFilletWeldUsedInLapJoint(IWeldDetailingData weldDetailingData)
        {
            // Requires both a lap-joint geometry and a one-sided fillet type code.
            return weldDetailingData.IsWeldUsedInLapJoint && weldDetailingData.WeldTypeCode.IsOneSideFillet();
        }
    }
}
