/*
 * Supplies per-design-code defaults through four factories built on SettingsFactoryBase. Each
 * factory provides five things: a currency and four unit costs, which the base class turns into
 * cost settings; a pre-design settings object per unit system; steel fire design defaults; and a
 * code name. Code, solver, concrete, concrete fire and load extremes defaults come unchanged from
 * the base. The factories hold no mutable state and every Create call builds a new object, so a
 * caller may edit what it gets without affecting later results. Across the four classes the
 * pre-design blocks differ only in WebCleatLibraryId, while the fire blocks differ in degradation
 * tables, fire curve and Dp.
 */
using System;
using PrideZa.SettingsStore.SharedSettingsFactory.CodeFactories;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Code;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Units;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.ApplicationSettings.LoadExtremes;
using GALVENO.ApplicationSettings.Cost;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.ApplicationSettings.Solver;

namespace PrideZa.SettingsStore.SettingsFactory
{
    /// <summary>
    /// AISC code settings factory
    /// </summary>
    public class SettingsFactoryAISC : SettingsFactoryBase, ISettingsFactory
    {
        /// <summary>
        /// AISC cost defaults, read by SettingsFactoryBase. DefaultCurrency is copied into
        /// CostSettings.Currency. Each number becomes the single default entry of its cost list and
        /// is also what GetDefaultCost returns for the matching item type, e.g. 6.0 for
        /// CostItemType.Bolt.
        /// </summary>
        public override string DefaultCurrency { get; } = "US$";
        public override double DefaultSteelPartCost { get; } = 2.5;
        public override double DefaultFilletWeldsCost { get; } = 45.0;
        public override double DefaultButtWeldsCost { get; } = 60.0;
        public override double DefaultBoltGradesCost { get; } = 6.0;

        /// <summary>
        /// Create default PDSettings for specified unitSystem
        /// </summary>
        public override ISettings CreateDefaultPDSettings(EUnitSystem unitSystem)
        {
            // SI and Metric fall through to one shared branch and Imperial has its own. Any other
            // enum value leaves the switch and reaches the null return below.
            switch (unitSystem)
            {
                case EUnitSystem.SI:
                case EUnitSystem.Metric:
                    // The object records Metric even when SI was passed, so reading UnitSystem
                    // back never yields SI. Rounding steps are in metres: 5.0 / 1000.0 = 0.005
                    // gives a 5 mm step for plates and bolt grids, with 2 mm for plate thickness
                    // and 1 mm for welds.
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Metric,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Metric,
                        PrecisionRoundingPlate = 5.0 / 1000.0,
                        PrecisionRoundingPltThickness = 2.0 / 1000.0,
                        PrecisionRoundingBoltGrid = 5.0 / 1000.0,
                        PrecisionRoundingWeld = 1.0 / 1000.0,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("5bb7c43c-7d84-4e17-8453-87a17a2dee38"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };
                // Every value matches the metric branch except the unit system, the rounding mode
                // and the four rounding steps. Those steps are inch fractions times 0.0254 metres
                // per inch: 1/8 in gives 0.003175 m for plates and bolt grids, and 1/16 in gives
                // 0.0015875 m for plate thickness and welds. A shared value changed in one branch
                // must also be changed in the other, and in the other factories.
                case EUnitSystem.Imperial:
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Imperial,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Imperial,
                        PrecisionRoundingPlate = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingPltThickness = 1.0 / 16.0 * 0.0254,
                        PrecisionRoundingBoltGrid = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingWeld = 1.0 / 16.0 * 0.0254,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("5bb7c43c-7d84-4e17-8453-87a17a2dee38"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };

            }
            // Reached only for an EUnitSystem value other than SI, Metric and Imperial. Callers
            // then get null instead of settings and must check for it.
            return null;
        }
        /// <summary>
        /// Reset SteelFireDesignSettings to default values
        /// </summary>
        public override ISettings CreateDefaultSteelFireDesignSettings(FireResistanceClassType fireResistanceClass)
        {
            // The requested fire resistance class is stored unchanged. Plates and bolts take AISC
            // degradation while welds take EC3_1_2. The fire curve is ASTM_E119, where the other
            // three factories use ISO_834. Dp is 0.0254, the same factor used above for one inch
            // in metres, against 0.03 in the other factories.
            return new SteelFireDesignSettings
            {
                FireResistanceClass = fireResistanceClass,
                MaterialDegradationSteelPlates = SteelMaterialDegradationType.AISC,
                MaterialDegradationBolts = SteelMaterialDegradationType.AISC,
                MaterialDegradationWelds = SteelMaterialDegradationType.EC3_1_2,
                FireCurve = FireCurveType.ASTM_E119,
                AlphaC = 25,
                EpsF = 1.0,
                EpsM = 0.8,
                IsFireProtection = true,
                FireProtectionEncasement = FireProtectionEncasementType.DyrcoatT,
                Cp=1700,
                Dp=0.0254,
                LambdaP=0.2,
                RhoP=800
            };

        }
       /// <summary>
       /// Returns a fixed name that here matches the class suffix. The AUS and CISC factories
       /// return AS and CSA instead, so code that selects a factory by name must use these returned
       /// strings.
       /// </summary>
       public override string GetDesignCodeName()
        {
            return "AISC";
        }
    }

    /// <summary>
    /// AUS code settings factory
    /// </summary>
    public class SettingsFactoryAUS : SettingsFactoryBase, ISettingsFactory
    {
        /// <summary>
        /// AUS cost defaults in AU$. Through the base class, GetDefaultCost(CostItemType.ButtWeld)
        /// returns 80.0 here, and the default cost settings carry 3.0, 65.0, 80.0 and 8.0 for
        /// plates, fillet welds, butt welds and bolt grades.
        /// </summary>
        public override string DefaultCurrency { get; } = "AU$";
        public override double DefaultSteelPartCost { get; } = 3.0;
        public override double DefaultFilletWeldsCost { get; } = 65.0;
        public override double DefaultButtWeldsCost { get; } = 80.0;
        public override double DefaultBoltGradesCost { get; } = 8.0;

        /// <summary>
        /// Create default PDSettings for specified unitSystem
        /// </summary>
        public override ISettings CreateDefaultPDSettings(EUnitSystem unitSystem)
        {
            // Same branch layout and values as the AISC factory, including the null result for an
            // unlisted unit system. Only WebCleatLibraryId differs, and both branches here use the
            // same id.
            switch (unitSystem)
            {
                case EUnitSystem.SI:
                case EUnitSystem.Metric:
                    // Tagged Metric even when SI is requested; the 5, 2 and 1 mm steps are written
                    // as fractions of a metre.
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Metric,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Metric,
                        PrecisionRoundingPlate = 5.0 / 1000.0,
                        PrecisionRoundingPltThickness = 2.0 / 1000.0,
                        PrecisionRoundingBoltGrid = 5.0 / 1000.0,
                        PrecisionRoundingWeld = 1.0 / 1000.0,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("c10d8980-0f11-4f3f-8ca7-b4036b5731ac"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };
                // Inch-based rounding as in the AISC Imperial branch: 1/8 in becomes 0.003175 m
                // and 1/16 in becomes 0.0015875 m.
                case EUnitSystem.Imperial:
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Imperial,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Imperial,
                        PrecisionRoundingPlate = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingPltThickness = 1.0 / 16.0 * 0.0254,
                        PrecisionRoundingBoltGrid = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingWeld = 1.0 / 16.0 * 0.0254,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("c10d8980-0f11-4f3f-8ca7-b4036b5731ac"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };

            }
            // Null for any unit system outside the three cases handled above.
            return null;
        }

        /// <summary>
        /// Builds fresh steel fire defaults with EC3_1_2 degradation for plates, bolts and welds
        /// alike, the ISO_834 curve and a Dp of 0.03. The values are identical to the CHN factory,
        /// so a change meant for both must be made twice.
        /// </summary>
        public override ISettings CreateDefaultSteelFireDesignSettings(FireResistanceClassType fireResistanceClass)
        {
            return new SteelFireDesignSettings
            {
                FireResistanceClass = fireResistanceClass,
                MaterialDegradationSteelPlates = SteelMaterialDegradationType.EC3_1_2,
                MaterialDegradationBolts = SteelMaterialDegradationType.EC3_1_2,
                MaterialDegradationWelds = SteelMaterialDegradationType.EC3_1_2,
                FireCurve = FireCurveType.ISO_834,
                AlphaC = 25,
                EpsF = 1.0,
                EpsM = 0.8,
                IsFireProtection = true,
                FireProtectionEncasement = FireProtectionEncasementType.DyrcoatT,
                Cp = 1700,
                Dp = 0.03,
                LambdaP = 0.2,
                RhoP = 800
            };
        }
        public override string GetDesignCodeName()
        {
            // The code name is AS, not the AUS of the class name.
            return "AS";
        }
    }

    /// <summary>
    /// CHN code settings factory
    /// </summary>
    public class SettingsFactoryCHN : SettingsFactoryBase, ISettingsFactory
    {
        /// <summary>
        /// CHN cost defaults in CN¥; for example GetDefaultCost(CostItemType.FilletWeld) returns
        /// 300.0 here against 45.0 from the AISC factory.
        /// </summary>
        public override string DefaultCurrency { get; } = "CN¥";
        public override double DefaultSteelPartCost { get; } = 15.0;
        public override double DefaultFilletWeldsCost { get; } = 300.0;
        public override double DefaultButtWeldsCost { get; } = 400.0;
        public override double DefaultBoltGradesCost { get; } = 40.0;

        /// <summary>
        /// Create default PDSettings for specified unitSystem
        /// </summary>
        public override ISettings CreateDefaultPDSettings(EUnitSystem unitSystem)
        {
            // SI and Metric share the metric branch and Imperial gets inch-based rounding, as in
            // the other factories. This factory's own WebCleatLibraryId is the only differing
            // value.
            switch (unitSystem)
            {
                case EUnitSystem.SI:
                case EUnitSystem.Metric:
                    // Metric-tagged output for both SI and Metric input, with rounding steps of
                    // 0.005, 0.002, 0.005 and 0.001 m.
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Metric,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Metric,
                        PrecisionRoundingPlate = 5.0 / 1000.0,
                        PrecisionRoundingPltThickness = 2.0 / 1000.0,
                        PrecisionRoundingBoltGrid = 5.0 / 1000.0,
                        PrecisionRoundingWeld = 1.0 / 1000.0,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("2ec2d423-4ac5-4ee6-8798-2f0eb747930f"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };
                case EUnitSystem.Imperial:
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Imperial,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Imperial,
                        PrecisionRoundingPlate = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingPltThickness = 1.0 / 16.0 * 0.0254,
                        PrecisionRoundingBoltGrid = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingWeld = 1.0 / 16.0 * 0.0254,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("2ec2d423-4ac5-4ee6-8798-2f0eb747930f"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };
                    
            }
            // Null for an unlisted unit system.
            return null;
        }
        /// <summary>
        /// Same fire defaults as the AUS factory: EC3_1_2 throughout, ISO_834 and Dp 0.03, with the
        /// given resistance class passed through.
        /// </summary>
        public override ISettings CreateDefaultSteelFireDesignSettings(FireResistanceClassType fireResistanceClass)
        {
            return new SteelFireDesignSettings
            {
                FireResistanceClass = fireResistanceClass,
                MaterialDegradationSteelPlates = SteelMaterialDegradationType.EC3_1_2,
                MaterialDegradationBolts = SteelMaterialDegradationType.EC3_1_2,
                MaterialDegradationWelds = SteelMaterialDegradationType.EC3_1_2,
                FireCurve = FireCurveType.ISO_834,
                AlphaC = 25,
                EpsF = 1.0,
                EpsM = 0.8,
                IsFireProtection = true,
                FireProtectionEncasement = FireProtectionEncasementType.DyrcoatT,
                Cp = 1700,
                Dp = 0.03,
                LambdaP = 0.2,
                RhoP = 800
            };
        }
        public override string GetDesignCodeName()
        {
            // Fixed code name CHN.
            return "CHN";
        }
    }

    /// <summary>
    /// CSA code settings factory
    /// </summary>
    public class SettingsFactoryCISC : SettingsFactoryBase, ISettingsFactory
    {
        /// <summary>
        /// CISC cost defaults in CA$, consumed by the base class in the same way as for the other
        /// factories.
        /// </summary>
        public override string DefaultCurrency { get; } = "CA$";

        public override double DefaultSteelPartCost { get; } = 3.0;

        public override double DefaultFilletWeldsCost { get; } = 60.0;

        public override double DefaultButtWeldsCost { get; } = 75.0;

        public override double DefaultBoltGradesCost { get; } = 7.0;

        /// <summary>
        /// Create default PDSettings for specified unitSystem
        /// </summary>
        public override ISettings CreateDefaultPDSettings(EUnitSystem unitSystem)
        {
            // Pre-design defaults laid out as in the other factories and differing only in
            // WebCleatLibraryId; SI input still produces a Metric-tagged object.
            switch (unitSystem)
            {
                case EUnitSystem.SI:
                case EUnitSystem.Metric:
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Metric,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Metric,
                        PrecisionRoundingPlate = 5.0 / 1000.0,
                        PrecisionRoundingPltThickness = 2.0 / 1000.0,
                        PrecisionRoundingBoltGrid = 5.0 / 1000.0,
                        PrecisionRoundingWeld = 1.0 / 1000.0,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("ce5a23e9-cd62-4b6e-ac1d-6ebadd4609af"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };
                case EUnitSystem.Imperial:
                    // Imperial values mirror the metric branch except for the inch-fraction
                    // rounding steps converted to metres.
                    return new PDSettings()
                    {
                        UnitSystem = EUnitSystem.Imperial,
                        ResistancePercentage = 0.4,
                        PreferredRounding = PreferredRounding.Imperial,
                        PrecisionRoundingPlate = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingPltThickness = 1.0 / 16.0 * 0.0254,
                        PrecisionRoundingBoltGrid = 1.0 / 8.0 * 0.0254,
                        PrecisionRoundingWeld = 1.0 / 16.0 * 0.0254,
                        BoltsEndDistanceMultiplier = 2,
                        BoltsEdgeDistanceMultiplier = 2,
                        BoltsSpacingMultiplier = 3,
                        BoltsWallMultiplier = 2.3,
                        ManufacturingPreference = ManufacturingPreference.Workshop,
                        MaxNumberOfFinPlateBoltRows = 2,
                        WebCleatLibraryId = new System.Guid("ce5a23e9-cd62-4b6e-ac1d-6ebadd4609af"),
                        OverstrengthFactor = 1.4,
                        TargetUtilizationWeld = 0.9,
                        TargetUtilizationBolt = 0.9,
                        WeldSizeType = WeldSizeType.Minimal
                    };

            }
            // Null for any unit system other than SI, Metric or Imperial.
            return null;
        }

        /// <summary>
        /// Unlike AISC, the curve is ISO_834 and Dp is 0.03, matching the AUS and CHN factories.
        /// Only the degradation tables for plates and bolts set this factory apart from those two.
        /// </summary>
        public override ISettings CreateDefaultSteelFireDesignSettings(FireResistanceClassType fireResistanceClass)
        {
            // Plates and bolts use CSA S16-14 degradation while welds use EC3_1_2.
            return new SteelFireDesignSettings
            {
                FireResistanceClass = fireResistanceClass,
                MaterialDegradationSteelPlates = SteelMaterialDegradationType.CSA_S16_14,
                MaterialDegradationBolts = SteelMaterialDegradationType.CSA_S16_14,
                MaterialDegradationWelds = SteelMaterialDegradationType.EC3_1_2,
                FireCurve = FireCurveType.ISO_834,
                AlphaC = 25,
                EpsF = 1.0,
                EpsM = 0.8,
                IsFireProtection = true,
                FireProtectionEncasement = FireProtectionEncasementType.DyrcoatT,
                Cp = 1700,
                Dp = 0.03,
                LambdaP = 0.2,
                RhoP = 800
            };
        }

        public override string GetDesignCodeName()
        {
            // Returns CSA, although the class is named CISC.
            return "CSA";
        }
    }
}
