/*
 * Registers the ACI-specific entries of the detail project settings property grid for
 * Codes.DetailACI. Setup first lets the base class run on the same builder. It then adds two
 * single-group sections, whose headers come from the static resource strings, and fills those
 * groups and the inherited ones with property bindings. Each binding is a fluent chain: a lambda
 * selecting a DetailACI member, a display name, a tooltip, and optionally a unit, a visibility
 * rule and a validation range. A further block of properties is added only when the inherited
 * IsEthModeEnabled flag is true at the time Setup runs.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.SharedSettings.UI.Extensions;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources
{
	/// <summary>
	/// Represents a detail project setting resource.
	/// </summary>
	public sealed class DetailACIResource : DetailProjectSettingResourceBase<Codes.DetailACI>
    {
        /// <summary>
        /// Header texts are read from resources once, when the type is first initialized, so they
        /// hold the text for the UI culture current at that moment rather than at each Setup call.
        /// </summary>
        private static string Chapter21HeaderSection = Properties.Resources.Setup_MaterialFactorsACI;
        private static string Chapter25HeaderSection = Properties.Resources.Setup_DetailingRulesACI;
        /// <summary>
        /// Assigned in Setup from the builder passed in. They stay null until Setup runs and are
        /// replaced if it runs again.
        /// </summary>
        private SharedSettings.UI.Models.SharedSettingsGroup<Codes.DetailACI> chapter21Group;
        private SharedSettings.UI.Models.SharedSettingsGroup<Codes.DetailACI> chapter25Group;

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailACIResource"/> class.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        public DetailACIResource(SharedSettings.IKeyBuilder keyBuilder)
            : base(keyBuilder)
        {
        }

        /// <summary>
        /// Sets up the shared settings and its properties defined for <see cref="Codes.DetailACI"/>.
        /// </summary>
        /// <param name="builder">The shared settings builder.</param>
        protected override void Setup(SharedSettings.UI.Models.Builder<Codes.DetailACI> builder)
        {
            // Base setup runs first on the same builder, before this class adds its two sections
            // or any property; the inherited groups used below are touched only after it returns.
            base.Setup(builder);

			// Each call adds one section with one group titled by the header and returns that
			// group, which later receives the material-factor and detailing-rule properties.
			chapter21Group = builder.AddSectionWithSingleGroup(Chapter21HeaderSection);
            chapter25Group = builder.AddSectionWithSingleGroup(Chapter25HeaderSection);

            // Plain on/off setting with no range or visibility rule. Interpolating a single
            // resource yields the same text, and a null resource would become an empty string.
            analysisAndChecksGroup
                .AddProperty(x => x.AnalysisAndChecks.StopAtLimitStrainSlip)
                .WithName($"{Properties.Resources.StopAtLimitStrain}")
                .WithTooltip(Properties.Resources.StopAtLimitStrainTT);

            // This toggle drives the visibility of the four increment properties after it. When
            // true, the two equal-count properties are hidden and the two irregular-load
            // properties are shown; when false, the reverse. The tooltip reuses the name resource.
            analysisAndChecksGroup
                .AddProperty(x => x.AnalysisAndChecks.IrregularIncrements)
                .WithName(Properties.Resources.Setup_UseNonEquidistantIncrements)
                .WithTooltip(Properties.Resources.Setup_UseNonEquidistantIncrements);

            // Hidden while irregular increments are on. The range is inclusive with no practical
            // upper bound, so 0 is rejected and 1 is the smallest accepted count.
            analysisAndChecksGroup
                .AddProperty(x => x.AnalysisAndChecks.NumberOfPermanentIncrements)
                .WithName($"{Properties.Resources.Setup_NumberOfIncrementsDeadLoad}")
                .WithTooltip(Properties.Resources.Setup_NumberOfIncrementsDeadLoadTT)
                .MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
                .ShouldBeInRangeInclusive(1, double.MaxValue);

            // Same rule as the permanent count: hidden under irregular increments and must be at
            // least 1.
            analysisAndChecksGroup
                .AddProperty(x => x.AnalysisAndChecks.NumberOfVariableIncrements)
                .WithName($"{Properties.Resources.Setup_NumberOfIncrementsLiveLoad}")
                .WithTooltip(Properties.Resources.Setup_NumberOfIncrementsLiveLoadTT)
                .MakeHiddenWhen(x => x.AnalysisAndChecks.IrregularIncrements)
                .ShouldBeInRangeInclusive(1, double.MaxValue);

            // Negated condition: shown only while irregular increments are on, so exactly one of
            // the two pairs is visible at any time. No range check applies here.
            analysisAndChecksGroup
                .AddProperty(x => x.AnalysisAndChecks.IrregularLoadPermanentIncrements)
                .WithName($"{Properties.Resources.Setup_IrregularLoadDeadLoad}")
                .WithTooltip(Properties.Resources.Setup_IrregularLoadDeadLoadTT)
                .MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements);

            // Pairs with the permanent irregular-load property above and follows the same
            // visibility condition.
            analysisAndChecksGroup
                .AddProperty(x => x.AnalysisAndChecks.IrregularLoadVariableIncrements)
                .WithName($"{Properties.Resources.Setup_IrregularLoadLiveLoad}")
                .WithTooltip(Properties.Resources.Setup_IrregularLoadLiveLoadTT)
                .MakeHiddenWhen(x => !x.AnalysisAndChecks.IrregularIncrements);

            // Closed range 1 to 10: both ends are accepted, while 0 and 11 are rejected.
            topologyOptimizationGroup
                .AddProperty(x => x.TopologyOptimization.CalculatedVolumeLevels)
                .WithName(Properties.Resources.Setup_TopoLevelsOfVolumeFraction)
                .WithTooltip(Properties.Resources.Setup_TopoLevelsOfVolumeFractionTT)
                .ShouldBeInRangeInclusive(1, 10);

            // Inclusive range 0.1 to 1 with the general unit category: 0.1 and 1 pass, 0.05 fails.
            topologyOptimizationGroup
                .AddProperty(x => x.TopologyOptimization.MinimalEffectiveVolume)
                .WithName(Properties.Resources.Setup_TopoMinVolumeFraction)
                .WithTooltip(Properties.Resources.Setup_TopoMinVolumeFractionTT)
                .WithUnit(SyneLin.Common.TypeUnit.General)
                .ShouldBeInRangeInclusive(0.1, 1);

            // Multiplier bounded inclusively by 0.5 and 5; for example, 0.5 passes and 0.4 fails.
            meshSettingsGroup
                .AddProperty(x => x.MeshSettings.MultiplierOfDefaultMeshSize)
                .WithName(Properties.Resources.MeshDensity)
                .WithTooltip(Properties.Resources.MeshDensityTT)
                .WithUnit(SyneLin.Common.TypeUnit.General)
                .ShouldBeInRangeInclusive(0.5, 5);

            // The label is a literal symbol string rather than a resource, so it is not localized.
            // The half-open range excludes 0 and includes the upper bound, so any strictly
            // positive value passes: 0 fails, 0.65 passes.
            chapter21Group
                .AddProperty(x => x.MaterialFactors.StrengthReductionCoefficientForConcrete)
                .WithName("φ c")
                .WithTooltip(Properties.Resources.Setup_PhiCTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

            // Same strictly-positive rule as the concrete coefficient.
            chapter21Group
                .AddProperty(x => x.MaterialFactors.StrengthReductionCoefficientForReinforcement)
                .WithName("φ s")
                .WithTooltip(Properties.Resources.Setup_PhiSTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);


            // The five mandrel properties below all use literal labels with one localized
            // fragment, and each must be strictly greater than 0. The three longitudinal-bar
            // entries share one tooltip and differ only by the bar-size band written in their
            // label.
            chapter25Group
                .AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars1)
                .WithName($"Øm,min - Øs ≤ #8 ({Properties.Resources.MultipleOfDiameter} Øs)")
                .WithTooltip(Properties.Resources.Setup_DiameterOfMandrelLongReinfTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

            // Middle band of the three longitudinal entries; same tooltip and positivity rule.
            chapter25Group
                .AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars2)
                .WithName($"Øm,min - #9 ≤ Øs ≤ #11 ({Properties.Resources.MultipleOfDiameter} Øs)")
                .WithTooltip(Properties.Resources.Setup_DiameterOfMandrelLongReinfTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

            // Last of the three longitudinal bands; same tooltip and positivity rule.
            chapter25Group
                .AddProperty(x => x.DetailingRules.MandrelDiameterOfLongitudinalBars3)
                .WithName($"Øm,min - Øs ≥ #14 ({Properties.Resources.MultipleOfDiameter} Øs)")
                .WithTooltip(Properties.Resources.Setup_DiameterOfMandrelLongReinfTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

            // The two stirrup entries share a tooltip distinct from the longitudinal-bar one and
            // split into two label bands.
            chapter25Group
                .AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups1)
                .WithName($"Øm,min - Øs ≤ #5 ({Properties.Resources.MultipleOfDiameter} Øs)")
                .WithTooltip(Properties.Resources.Setup_DiameterOfMandrelTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

            chapter25Group
                .AddProperty(x => x.DetailingRules.MandrelDiameterOfStirrups2)
                .WithName($"Øm,min - Øs ≥ #6 ({Properties.Resources.MultipleOfDiameter} Øs)")
                .WithTooltip(Properties.Resources.Setup_DiameterOfMandrelTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, double.MaxValue);

            // Everything in this block is added only when the inherited flag is true while Setup
            // runs. When it is false, none of these properties are registered, and the groups keep
            // only the entries added above.
            if (IsEthModeEnabled)
            {
                // Exclusive lower bound: a value of 5 fails and anything larger passes. The
                // tooltip repeats the name resource.
                analysisAndChecksGroup
                    .AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations)
                    .WithName($"{Properties.Resources.Setup_MaxNumberIteration}")
                    .WithTooltip(Properties.Resources.Setup_MaxNumberIteration)
                    .ShouldBeInRangeExclusive(5, double.MaxValue);

                // Exclusive range starting at 1, so 1 itself is rejected; 2 is the smallest whole
                // number accepted.
                analysisAndChecksGroup
                    .AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections)
                    .WithName($"{Properties.Resources.Setup_MaxNumberLoadStepBisections}")
                    .WithTooltip(Properties.Resources.Setup_MaxNumberLoadStepBisections)
                    .ShouldBeInRangeExclusive(1, double.MaxValue);

                // Same exclusive bound of 1 as the bisection count.
                analysisAndChecksGroup
                    .AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations)
                    .WithName($"{Properties.Resources.Setup_MaxDivergedNewtonIteration}")
                    .WithTooltip(Properties.Resources.Setup_MaxDivergedNewtonIterationTT)
                    .ShouldBeInRangeExclusive(1, double.MaxValue);

                // The 3D counterparts repeat the bounds of the three settings above: above 5 for
                // iterations, and above 1 for bisections and diverged iterations.
                analysisAndChecksGroup
                    .AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfIterations3D)
                    .WithName($"{Properties.Resources.Setup_MaxNumberIteration3D}")
                    .WithTooltip(Properties.Resources.Setup_MaxNumberIteration3D)
                    .ShouldBeInRangeExclusive(5, double.MaxValue);

                analysisAndChecksGroup
                    .AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfLoadStepBisections3D)
                    .WithName($"{Properties.Resources.Setup_MaxNumberLoadStepBisections3D}")
                    .WithTooltip(Properties.Resources.Setup_MaxNumberLoadStepBisections3D)
                    .ShouldBeInRangeExclusive(1, double.MaxValue);

                analysisAndChecksGroup
                    .AddProperty(x => x.AnalysisAndChecks.MaximumNumberOfDivergedIterations3D)
                    .WithName($"{Properties.Resources.Setup_MaxDivergedNewtonIteration3D}")
                    .WithTooltip(Properties.Resources.Setup_MaxDivergedNewtonIteration3DTT)
                    .ShouldBeInRangeExclusive(1, double.MaxValue);


                // Plain toggle added first in the anchorage group. The coefficient properties
                // after it have no visibility rule tied to it, so they stay visible whatever its
                // value.
                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.VerifyAnchorageLength)
                    .WithName($"{Properties.Resources.Setup_UseBondModel}")
                    .WithTooltip(Properties.Resources.Setup_UseBondModelTT);

                // No range check, only a unit category, so any value the editor accepts is taken.
                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.FbdMultiplier)
                    .WithName($"{Properties.Resources.Setup_FbdCoefficient}")
                    .WithTooltip(Properties.Resources.Setup_FbdCoefficientTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.BondElasticStiffnessCoefficient)
                    .WithName($"{Properties.Resources.Setup_KgFactor}")
                    .WithTooltip(Properties.Resources.Setup_KgFactorTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                // No unit and no range rule are attached to this hardening coefficient.
                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.BondHardeningCoefficientRf)
                    .WithName($"{Properties.Resources.Setup_DiagramHardenningRf}")
                    .WithTooltip(Properties.Resources.Setup_DiagramHardenningRfTT);

                // Half-open range from 1: exactly 1 is rejected and 1.1 passes.
                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.LimitSlipMultiplier)
                    .WithName($"{Properties.Resources.Setup_AlphaStrainLimitCoefficient}")
                    .WithTooltip(Properties.Resources.Setup_AlphaStrainLimitCoefficientTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General)
                    .ShouldBeInRangeMinExcludedMaxIncluded(1, double.MaxValue);

                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.BarEndSpringHardeningCoefficient)
                    .WithName($"{Properties.Resources.Setup_KSNCoefficient}")
                    .WithTooltip(Properties.Resources.Setup_KSNCoefficientTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                // The tendon entries mirror the bar-bond entries above: same unit use, and the
                // tendon limit-slip multiplier carries the same above-1 rule.
                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.TendonFbdMultiplier)
                    .WithName($"{Properties.Resources.Setup_TndFbdCoefficient}")
                    .WithTooltip(Properties.Resources.Setup_TndFbdCoefficientTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.TendonBondElasticStiffnessCoefficientKg)
                    .WithName($"{Properties.Resources.Setup_TndKgFactor}")
                    .WithTooltip(Properties.Resources.Setup_TndKgFactorTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.TendonBondHardeningCoefficientRf)
                    .WithName($"{Properties.Resources.Setup_TndDiagramHardenningRf}")
                    .WithTooltip(Properties.Resources.Setup_TndDiagramHardenningRfTT);

                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.TendonLimitSlipMultiplier)
                    .WithName($"{Properties.Resources.Setup_TndAlphaStrainLimitCoefficient}")
                    .WithTooltip(Properties.Resources.Setup_TndAlphaStrainLimitCoefficientTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General)
                    .ShouldBeInRangeMinExcludedMaxIncluded(1, double.MaxValue);

                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficient)
                    .WithName($"{Properties.Resources.Setup_TndTransLengthCoeff}")
                    .WithTooltip(Properties.Resources.Setup_TndTransLengthCoeffTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                // Unlike the first transmission-length coefficient, this one has no unit set.
                anchorageSettingsGroup
                    .AddProperty(x => x.AnchorageSettings.TendonTransmissionLengthCoefficientHalf)
                    .WithName($"{Properties.Resources.Setup_TndTransLengthCoeff2}")
                    .WithTooltip(Properties.Resources.Setup_TndTransLengthCoeff2TT);

                // No range rule, only the general unit category.
                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.DiameterOfTheCircle)
                    .WithName($"{Properties.Resources.Setup_ReinforcementRatioCircleDiam}")
                    .WithTooltip(Properties.Resources.Setup_ReinforcementRatioCircleDiamTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                // Ratio unit with an inclusive lower bound of 0, so 0 is allowed and only negative
                // values fail.
                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.MinimumOverlapping)
                    .WithName($"{Properties.Resources.Setup_ReinforcementRatioMinOverlapping}")
                    .WithTooltip(Properties.Resources.Setup_ReinforcementRatioMinOverlappingTT)
                    .WithUnit(SyneLin.Common.TypeUnit.Ratio)
                    .ShouldBeInRangeInclusive(0, double.MaxValue);

                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.ConstantCrackSpacingInLocalGroup)
                    .WithName($"{Properties.Resources.Setup_RatioUseGroupAveraging}")
                    .WithTooltip(Properties.Resources.Setup_RatioUseGroupAveragingTT);

                // Length unit with an inclusive minimum of 0.05: 0.05 passes and 0.04 fails.
                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.GroupDistance)
                    .WithName($"{Properties.Resources.Setup_RatioDiameterMaxDistance}")
                    .WithTooltip(Properties.Resources.Setup_RatioDiameterMaxDistanceTT)
                    .WithUnit(SyneLin.Common.TypeUnit.Length)
                    .ShouldBeInRangeInclusive(0.05, double.MaxValue);

                // Inclusive minimum of 0.01; the two crack-related coefficients after it use 0.1
                // instead, so 0.05 is valid here but not there.
                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.CrackSpacingCoefficient)
                    .WithName($"{Properties.Resources.Setup_TensionStiffeningLambda}")
                    .WithTooltip(Properties.Resources.Setup_TensionStiffeningLambdaTT)
                    .ShouldBeInRangeInclusive(0.01, double.MaxValue);

                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.InitialReinforcementStiffnessMultiplier)
                    .WithName($"{Properties.Resources.Setup_TensionStiffeningNs}")
                    .WithTooltip(Properties.Resources.Setup_TensionStiffeningNsTT)
                    .ShouldBeInRangeInclusive(0.1, double.MaxValue);

                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCrackSpacingCoefficient)
                    .WithName($"{Properties.Resources.Setup_CrackSpacingLambda}")
                    .WithTooltip(Properties.Resources.Setup_CrackSpacingLambdaTT)
                    .ShouldBeInRangeInclusive(0.1, double.MaxValue);

                // Toggles with no range or visibility rule.
                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthConsiderConcreteStiffness)
                    .WithName($"{Properties.Resources.Setup_CrackEpsCm}")
                    .WithTooltip(Properties.Resources.Setup_CrackEpsCmTT);

                tensionStiffeningAndSlsGroup
                    .AddProperty(x => x.TensionStiffeningAndSLS.CrackWidthCalculationForNonautomaticTension)
                    .WithName($"{Properties.Resources.Setup_CrackNonAutomaticTensStiff}")
                    .WithTooltip(Properties.Resources.Setup_CrackNonAutomaticTensStiffTT);

                // The inclusive lower bound of 0 allows a zero size; only negative values fail.
                meshSettingsGroup
                    .AddProperty(x => x.MeshSettings.MaximalSizeOfElement)
                    .WithName($"{Properties.Resources.MaxSize}")
                    .WithTooltip(Properties.Resources.MaxSizeTT)
                    .WithUnit(SyneLin.Common.TypeUnit.Length)
                    .ShouldBeInRangeInclusive(0, double.MaxValue);

                // Also allows 0, and has no unit set.
                meshSettingsGroup
                    .AddProperty(x => x.MeshSettings.MinimalNumberOfElementsPerSmallerDimension)
                    .WithName($"{Properties.Resources.MinNumberElem}")
                    .WithTooltip(Properties.Resources.MinNumberElemTT)
                    .ShouldBeInRangeInclusive(0, double.MaxValue);

                meshSettingsGroup
                    .AddProperty(x => x.MeshSettings.StandardRestriction)
                    .WithName($"{Properties.Resources.MeshAdvancedRestriction}")
                    .WithTooltip(Properties.Resources.MeshAdvancedRestrictionTT);

                // The concrete, material and cross-section groups each receive a single property
                // inside this block.
                concreteCrushingFailureCriteriaGroup
                    .AddProperty(x => x.ConcreteCrushingFailureCriteria.UseConcreteSoftenning)
                    .WithName($"{Properties.Resources.UseConcreateSoftening}")
                    .WithTooltip(Properties.Resources.UseConcreateSofteningTT);

                materialPropertiesGroup
                    .AddProperty(x => x.MaterialProperties.ConcreteBritlenessReductionFactorForPlasticCalculation)
                    .WithName($"{Properties.Resources.Setup_Etafc}")
                    .WithTooltip(Properties.Resources.Setup_EtafcTT);

                // Closed range 0 to 100 with both ends accepted; 100.5 fails.
                crossSectionPropertiesGroup
                    .AddProperty(x => x.CrossSectionProperties.MultiplierOfFlangeDepth)
                    .WithName($"{Properties.Resources.MultipleFlangeDepth}")
                    .WithTooltip(Properties.Resources.MultipleFlangeDepthTT)
                    .WithUnit(SyneLin.Common.TypeUnit.General)
                    .ShouldBeInRangeInclusive(0, 100);

                // Angle unit with a half-open range from 1: exactly 1 is rejected and 1.5 passes.
                reinforcementPropertiesGroup
                    .AddProperty(x => x.ReinforcementProperties.MaximumAngle)
                    .WithName($"{Properties.Resources.MaxAngleDiscretization}")
                    .WithTooltip(Properties.Resources.MaxAngleDiscretizationTT)
                    .WithUnit(SyneLin.Common.TypeUnit.Angle)
                    .ShouldBeInRangeMinExcludedMaxIncluded(1, double.MaxValue);

                // Five reduction factors for longitudinal bars, one per end type. Each tooltip
                // repeats its name resource, and none has a range rule.
                longitudalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.BasicAnchorage)
                    .WithName($"{Properties.Resources.LongReinfEndTypeNone}")
                    .WithTooltip(Properties.Resources.LongReinfEndTypeNone)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                longitudalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook90)
                    .WithName($"{Properties.Resources.LongReinfEndType90DegreeHook}")
                    .WithTooltip(Properties.Resources.LongReinfEndType90DegreeHook)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                longitudalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.DegreeHook180)
                    .WithName($"{Properties.Resources.LongReinfEndType180DegreeHook}")
                    .WithTooltip(Properties.Resources.LongReinfEndType180DegreeHook)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                longitudalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.PerfectBond)
                    .WithName($"{Properties.Resources.LongReinfEndTypPerfectBond}")
                    .WithTooltip(Properties.Resources.LongReinfEndTypPerfectBond)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                longitudalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForLongitudinalBars.ContinuousBar)
                    .WithName($"{Properties.Resources.LongReinfEndTypContinuousBar}")
                    .WithTooltip(Properties.Resources.LongReinfEndTypContinuousBar)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                // Six reduction factors for transversal bars, following the same pattern. The hook
                // angles differ from the longitudinal set (90, 135 and 180), and an overlap entry
                // is added.
                transversalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.BasicAnchorage)
                    .WithName($"{Properties.Resources.StirrupEndTypeNone}")
                    .WithTooltip(Properties.Resources.StirrupEndTypeNone)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                transversalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook90)
                    .WithName($"{Properties.Resources.StirrupEndTypeStandard90DegreeHook}")
                    .WithTooltip(Properties.Resources.StirrupEndTypeStandard90DegreeHook)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                transversalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook135)
                    .WithName($"{Properties.Resources.StirrupEndTypeStandard135DegreeHook}")
                    .WithTooltip(Properties.Resources.StirrupEndTypeStandard135DegreeHook)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                transversalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.DegreeHook180)
                    .WithName($"{Properties.Resources.StirrupEndTypeStandard180DegreeHook}")
                    .WithTooltip(Properties.Resources.StirrupEndTypeStandard180DegreeHook)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                transversalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.ContinuousBar)
                    .WithName($"{Properties.Resources.StirrupEndTypeTwoContinuousBar}")
                    .WithTooltip(Properties.Resources.StirrupEndTypeTwoContinuousBar)
                    .WithUnit(SyneLin.Common.TypeUnit.General);

                // The overlap factor appears only in the transversal set and is the last entry of
                // the conditional block.
                transversalBarsAnchorageGroup
                    .AddProperty(x => x.AnchorageLengthReductionFactorForTransversalBars.SufficentlyOverlap)
                    .WithName($"{Properties.Resources.StirrupEndTypeOverlap}")
                    .WithTooltip(Properties.Resources.StirrupEndTypeOverlap)
                    .WithUnit(SyneLin.Common.TypeUnit.General);
            }
        }
    }
}
