/*
 * Computes design checks for a pin connector for one load case, and writes every input,
 * intermediate value and result into the result object passed to the constructor. Initialize must
 * run first: it copies the identifiers and the pin's shear, bearing and bending forces, and reads
 * safety factors from the steel setup. ExecuteChecks then reads pin geometry and strengths from
 * the grid and picks the most critical connected plate for bearing. It computes resistances and
 * force-to-resistance ratios, adds the replaceable-pin checks only when the grid marks the pin
 * replaceable, and reduces everything to one maximum ratio and a pass flag.
 */
using System;
using GALVENO.Services.Setup.Steel.ECEN;
using GALVENO.StructModel.Libraries.Material;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using System.Linq;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckEN.Calculators
{
    public class PinCalculatorEN
    {
        /// <summary>
        /// Shared result object that each step both reads and fills, so later steps depend on
        /// values stored by earlier ones.
        /// </summary>
        private readonly PinCheckResDataExt ctx;
        private readonly IConnectionSetup connectionSetup;

        public PinCalculatorEN(PinCheckResDataExt ctx, IConnectionSetup connectionSetup)
        {
            this.ctx = ctx;
            this.connectionSetup = connectionSetup;
        }

        /// <summary>
        /// Must be called before ExecuteChecks, because the bearing loops there index into
        /// PinBearingForces and the ratios divide the forces stored here.
        /// </summary>
        public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IDictionary<int, float[][]> pinInternalForcesAllElesSections)
        {
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.PinLabel + connector.UniqueId;
            ctx.PinAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.PinShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            // The governing shear and bending values are the largest entries across shear planes
            // or element sections; the full collections are kept for reporting and diagrams.
            ctx.PinShearForce = ctx.PinShearForces.Max();
            ctx.PinBearingForces = CalculatorUtil.CalculateBearForces(boltInternalForcesShearPlanes);
            ctx.PinBendingForces = CalculatorUtil.CalculateAbsMaxPinBendingMoment(pinInternalForcesAllElesSections);
            ctx.PinBendingForce = ctx.PinBendingForces.Max();
            ctx.PinAllElementsAllSectionsForcesForDiagram = pinInternalForcesAllElesSections;
            // Throws InvalidCastException when the setup's steel settings are not the
            // ISteelSetupECEN kind, so a wrongly configured setup stops the check here.
            SetPartialSafetyFactors();
        }

        /// <summary>
        /// The order matters: pin properties are set before any resistance reads them, resistances
        /// come before the ratios that divide by them, and the decisive and maximum values come
        /// after the optional replaceable branch.
        /// </summary>
        public void ExecuteChecks(IOpenPinGrid connectorGrid)
        {
            SetConnectorProperties(connectorGrid);
            var bearingResistanceData = GetBearingResistanceData(connectorGrid);

            // The same critical-plate data feeds both the ordinary bearing resistance and, for
            // replaceable pins, the replaceable bearing resistance.
            SetCommonBearingResults(bearingResistanceData);
            ctx.PinShearResistance = GetPinShearResistance();
            ctx.PinBearingResistance = GetPinBearingResistance(bearingResistanceData);
            ctx.PinBendingResistance = GetPinBendingResistance();

            ctx.UnityCheckPinShear = GetUnityCheckPinShear();
            ctx.UnityCheckPinBearing = GetUnityCheckPinBearing();
            ctx.UnityCheckPinBending = GetUnityCheckPinBending();
            ctx.UnityCheckPinCombinedShearAndBending = GetUnityCheckPinCombinedShearAndBending();
            // Replaceable-pin resistances, contact-stress data and their ratios are computed only
            // here; for a non-replaceable pin these result fields are not set by this class.
            if (ctx.IsPinReplaceable)
            {
                ctx.PinReplaceableBearingResistance = GetPinReplaceableBearingResistance(bearingResistanceData);
                ctx.PinReplaceableBendingResistance = GetPinReplaceableBendingResistance();

                var contactBearingStressData = GetContactBearingStressData(connectorGrid);
                SetContactBearingStressResults(contactBearingStressData);

                ctx.UnityCheckPinReplaceableBearing = GetUnityCheckPinReplaceableBearing();
                ctx.UnityCheckPinReplaceableBending = GetUnityCheckPinReplaceableBending();
                ctx.UnityCheckPinReplaceableContactBearing = GetUnityCheckPinReplaceableContactBearing();
            }

            // Reduces each check pair to the larger ratio only when the pin is replaceable.
            ctx.UnityCheckPinBearingDecisive = GetUnityCheckPinBearingDecisive();
            ctx.UnityCheckPinBendingDecisive = GetUnityCheckPinBendingDecisive();

            ctx.MaxUnityCheckShear = GetMaxUnityCheckShear();
            ctx.MaxUnityCheck = GetMaxUnityCheck();
            ctx.CheckStatus = GetCheckStatus();
        }

        private void SetPartialSafetyFactors()
        {
            ISteelSetupECEN steelSetup = connectionSetup.SteelSetup as ISteelSetupECEN ?? throw new InvalidCastException("PinCalculatorEN - invalid cast");
            ctx.GammaM0 = steelSetup.GammaM0;
            ctx.GammaM2 = steelSetup.GammaM2;
            ctx.GammaMfi = steelSetup.GammaMfi;
            // This factor is fixed at 1.0 rather than read from the steel setup.
            ctx.GammaM6ser = 1.0;
        }

        private void SetConnectorProperties(IOpenPinGrid pinGrid)
        {
            ctx.PinCrossSectionalArea = pinGrid.FastenerProperties.ConnectorGrossArea;
            ctx.PinDiameter = pinGrid.FastenerProperties.Diameter;
            ctx.PinHoleDiameter = pinGrid.FastenerProperties.BoreHole;
            ctx.PinUltimateTensileStrength = pinGrid.FastenerProperties.fu;
            ctx.PinYieldStrength = pinGrid.FastenerProperties.fy;
            // Elastic section modulus of a solid round pin, π·d³/32; for d = 30 this gives about
            // 2650.7.
            ctx.PinSectionModulus = Math.PI * Math.Pow(pinGrid.FastenerProperties.Diameter, 3.0) / 32.0;
            ctx.IsPinReplaceable = pinGrid.IsReplaceablePin;
        }

        private double GetPinShearResistance()
        {
            // Example: area 707, strength 600 and factor 1.25 give 0.6·707·600/1.25 = 203616.
            return (0.6 * ctx.PinCrossSectionalArea * ctx.PinUltimateTensileStrength) / ctx.GammaM2;
        }

        private double GetPinBearingResistance(BearingResistanceData bearingResistanceData)
        {
            // Example: a base of 106500 with factor 1.0 gives 159750.
            return (1.5 * bearingResistanceData.BaseBearingResistance) / ctx.GammaM0;
        }

        private double GetPinReplaceableBearingResistance(BearingResistanceData bearingResistanceData)
        {
            // Uses the same critical-plate base as the ordinary check but a lower multiplier, 0.6
            // instead of 1.5, divided by the fixed unit factor.
            return 0.6 * bearingResistanceData.BaseBearingResistance / ctx.GammaM6ser;
        }

        private double GetPinBendingResistance()
        {
            return (1.5 * ctx.PinSectionModulus * ctx.PinYieldStrength) / ctx.GammaM0;
        }

        private double GetPinReplaceableBendingResistance()
        {
            // Uses 0.8 instead of 1.5 on the same section modulus and pin strength, divided by the
            // fixed unit factor.
            return 0.8 * ctx.PinSectionModulus * ctx.PinYieldStrength / ctx.GammaM6ser;
        }

        /// <summary>
        /// Picks the connected plate with the smallest ratio of base bearing resistance to bearing
        /// force, which makes it the most critical one. The i-th plate is paired with the i-th
        /// bearing force, so the force list must be at least as long as the list of connected
        /// parts. With no connected parts, an all-zero data object is returned.
        /// </summary>
        private BearingResistanceData GetBearingResistanceData(IOpenPinGrid connectorGrid)
        {
            double minRatioForAllPlates = double.MaxValue;

            IList<IOpenConnectorGridPart> connectedParts = connectorGrid.ConnectedParts;
            double pinDiameter = connectorGrid.FastenerProperties.Diameter;
            double pinYieldStrength = connectorGrid.FastenerProperties.fy;

            var bearingResistanceData = new BearingResistanceData();

            for (int i = 0; i < connectedParts.Count; i++)
            {
                IOpenPlate plate = connectedParts[i].Plate;
                double bearingForce = ctx.PinBearingForces[i];

                // A plate whose material is not steel gets a strength of 0, and the lower of pin
                // and plate strength is then used. Example: pin 640 and plate 355 give 355, so t =
                // 10 and d = 30 yield a base of 10·30·355 = 106500.
                double decisiveYieldStrength = (plate.Material as IMatSteel)?.GetFy(plate.Thickness) ?? 0;
                decisiveYieldStrength = Math.Min(pinYieldStrength, decisiveYieldStrength);
                double baseBearingResistance = plate.Thickness * pinDiameter * decisiveYieldStrength;

                double tmpRatio = baseBearingResistance / bearingForce;

                ctx.PinBearingForcesByPlateID.Add(plate.UniqueId, bearingForce);

                // Example: plate A with base 100 and force 50 gives a ratio of 2, and plate B with
                // 80 and 60 gives 1.33, so B is kept. A NaN ratio never passes this comparison.
                if (tmpRatio < minRatioForAllPlates)
                {
                    minRatioForAllPlates = tmpRatio;
                    bearingResistanceData.DecisiveYieldStrength = decisiveYieldStrength;
                    bearingResistanceData.BearingForce = bearingForce;
                    bearingResistanceData.PlateThickness = plate.Thickness;
                    bearingResistanceData.BaseBearingResistance = baseBearingResistance;
                }
            }

            return bearingResistanceData;
        }

        /// <summary>
        /// Chooses the plate with the smallest ratio of contact resistance to contact stress,
        /// pairing plates and bearing forces by index as the bearing selection does.
        /// </summary>
        private ContactBearingStressData GetContactBearingStressData(IOpenPinGrid connectorGrid)
        {
            double maxRatioForAllPlates = double.MaxValue;

            IList<IOpenConnectorGridPart> connectedParts = connectorGrid.ConnectedParts;
            double pinDiameter = connectorGrid.FastenerProperties.Diameter;
            double pinHoleDiameter = connectorGrid.FastenerProperties.BoreHole;

            var contactBearingStressData = new ContactBearingStressData();

            for (int i = 0; i < connectedParts.Count; i++)
            {
                IOpenPlate plate = connectedParts[i].Plate;
                var tmpPinBearingForce = ctx.PinBearingForces[i];

                IMatSteel steelMaterial = plate.Material as IMatSteel;
                double tmpFy = steelMaterial?.GetFy(plate.Thickness) ?? 0;
                double tmpE = steelMaterial?.E ?? 0;

                // Example: E = 210000, force 50000, hole clearance 1, d = 30 and t = 10 give
                // 0.591·√(1.05e10/9000) ≈ 0.591·1080.1 ≈ 638.4.
                double tmpConactBearingStress = 0.591 * Math.Sqrt(tmpE * tmpPinBearingForce * (pinHoleDiameter - pinDiameter) / (pinDiameter * pinDiameter * plate.Thickness));
                // Example: strength 355 with the unit factor gives 887.5, so the example ratio is
                // about 1.39.
                double tmpContactBearingResistance = 2.5 * tmpFy / ctx.GammaM6ser;

                double tmpRatio = tmpContactBearingResistance / tmpConactBearingStress;

                if (tmpRatio < maxRatioForAllPlates)
                {
                    maxRatioForAllPlates = tmpRatio;
                    contactBearingStressData.ModulusOfElasticity = tmpE;
                    contactBearingStressData.YieldStrength = tmpFy;
                    contactBearingStressData.PlateThickness = plate.Thickness;
                    contactBearingStressData.BearingForce = tmpPinBearingForce;
                    contactBearingStressData.ContactBearingStress = tmpConactBearingStress;
                    contactBearingStressData.ContactBearingResistance = tmpContactBearingResistance;
                }
            }

            return contactBearingStressData;
        }

        /// <summary>
        /// Values of the critical bearing plate, carried from the selection loop to the resistance
        /// and result steps.
        /// </summary>
        private class BearingResistanceData
        {
            public double DecisiveYieldStrength { get; set; }
            public double PlateThickness { get; set; }
            public double BearingForce { get; set; }
            public double BaseBearingResistance { get; set; }
        }

        /// <summary>
        /// Values of the critical contact-stress plate, copied one for one into the result object.
        /// </summary>
        private class ContactBearingStressData
        {
            public double ModulusOfElasticity { get; set; }
            public double YieldStrength { get; set; }
            public double PlateThickness { get; set; }
            public double BearingForce { get; set; }
            public double ContactBearingStress { get; set; }
            public double ContactBearingResistance { get; set; }
        }

        private void SetCommonBearingResults(BearingResistanceData bearingResistanceData)
        {
            ctx.ConnectedPartThicknessForBearing = bearingResistanceData.PlateThickness;
            ctx.DecisiveYieldStrengthForBearing = bearingResistanceData.DecisiveYieldStrength;
            ctx.PinBearingForceForBearing = bearingResistanceData.BearingForce;
        }

        private void SetContactBearingStressResults(ContactBearingStressData contactBearingStressData)
        {
            ctx.ModulusOfElasticityForContactBearing = contactBearingStressData.ModulusOfElasticity;
            ctx.YieldStrengthForContactBearing = contactBearingStressData.YieldStrength;
            ctx.ConnectedPartThicknessForContactBearing = contactBearingStressData.PlateThickness;
            ctx.PinBearingForceForContactBearing = contactBearingStressData.BearingForce;
            ctx.ContactBearingStress = contactBearingStressData.ContactBearingStress;
            ctx.ContactBearingResistance = contactBearingStressData.ContactBearingResistance;
        }

        private double GetUnityCheckPinShear()
        {
            return ctx.PinShearForce / ctx.PinShearResistance;
        }

        private double GetUnityCheckPinBearing()
        {
            // The force used here is the one on the critical plate, not necessarily the largest
            // bearing force.
            return ctx.PinBearingForceForBearing / ctx.PinBearingResistance;
        }

        private double GetUnityCheckPinReplaceableBearing()
        {
            return ctx.PinBearingForceForBearing / ctx.PinReplaceableBearingResistance;
        }

        private double GetUnityCheckPinBending()
        {
            return ctx.PinBendingForce / ctx.PinBendingResistance;
        }

        private double GetUnityCheckPinReplaceableBending()
        {
            return ctx.PinBendingForce / ctx.PinReplaceableBendingResistance;
        }

        private double GetUnityCheckPinCombinedShearAndBending()
        {
            // Sum of the squared bending and shear ratios, compared against 1 like the other
            // ratios; for example 0.6 and 0.7 give 0.36 + 0.49 = 0.85.
            return (Math.Pow(ctx.PinBendingForce / ctx.PinBendingResistance, 2) + Math.Pow(ctx.PinShearForce / ctx.PinShearResistance, 2));
        }

        private double GetUnityCheckPinReplaceableContactBearing()
        {
            return ctx.ContactBearingStress / ctx.ContactBearingResistance;
        }

        private double GetUnityCheckPinBearingDecisive()
        {
            if (!ctx.IsPinReplaceable)
            {
                return (ctx.UnityCheckPinBearing);
            }
            return Math.Max(ctx.UnityCheckPinBearing, ctx.UnityCheckPinReplaceableBearing);
        }

        private double GetUnityCheckPinBendingDecisive()
        {
            if (!ctx.IsPinReplaceable)
            {
                return (ctx.UnityCheckPinBending);
            }
            return Math.Max(ctx.UnityCheckPinBending, ctx.UnityCheckPinReplaceableBending);
        }

        /// <summary>
        /// Takes the largest of the shear, bearing and contact-bearing ratios, leaving out the
        /// bending and combined checks.
        /// </summary>
        private double GetMaxUnityCheckShear()
        {
            return new[] { ctx.UnityCheckPinShear, ctx.UnityCheckPinBearing, ctx.UnityCheckPinReplaceableBearing,
                ctx.UnityCheckPinReplaceableContactBearing }.Max();
        }

        /// <summary>
        /// Covers all seven ratios, including the replaceable ones whatever their current values
        /// are.
        /// </summary>
        private double GetMaxUnityCheck()
        {
            return new[] { ctx.UnityCheckPinShear, ctx.UnityCheckPinBearing, ctx.UnityCheckPinReplaceableBearing,
                ctx.UnityCheckPinReplaceableContactBearing, ctx.UnityCheckPinBending, ctx.UnityCheckPinReplaceableBending,
                ctx.UnityCheckPinCombinedShearAndBending }.Max();
        }

        private bool GetCheckStatus()
        {
            // A ratio of exactly 1 still counts as passing.
            return ctx.MaxUnityCheck <= 1;
        }
    }
}
