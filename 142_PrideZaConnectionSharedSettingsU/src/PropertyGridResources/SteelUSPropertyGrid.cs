/*
 * Builds the property-grid layout for `SteelUS` settings under the `CodeType.CssUs` code type. The
 * constructor sets `codeType`, which the material pickers read through lambdas and the
 * bolt-distance label reads while it is built. `Setup` runs the base steel setup and then always
 * adds the analysis section. It adds the checks section only outside member mode, and the
 * seismicity section only when `ProjectSettingsItems.ShowItem()` returns false. Enum-valued
 * settings are shown as combo boxes built from the current value, and their setters pass the
 * chosen option back through `SetClassTypeComboBox`. Plates, angles and channels share one picker
 * whose setter writes all three grades.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SyneLin.Common;
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
    public class SteelUSPropertyGrid : SteelPropertyGrid<SteelUS>
    {
        public SteelUSPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder)
        {
            // The material-default parameters wrap this field in lambdas, so they read it whenever
            // the parameter is evaluated. `BuildSectionChecks` reads it once when the label string
            // is concatenated.
            codeType = CodeType.CssUs;
        }

        protected override void Setup(Builder<SteelUS> builder)
        {
            base.Setup(builder);

            BuildSectionAnalysis();
            // In member mode the whole checks section is skipped.
            if (!IsMember)
            {
                BuildSectionChecks();
            }

            // Seismicity is added only when `ShowItem` returns false; a true result leaves the
            // section out entirely.
            if (!ProjectSettingsItems.ShowItem())
            {
                BuildSectionSeismicity();
            }
        }

        /// <summary>
        /// Three pickers edit four steel grades: open rolled sections, a combined
        /// plates/angles/channels entry, and hollow structural sections.
        /// </summary>
        protected override void BuildSteelMaterialDefaults()
        {
            categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
                .AddProperty(
                    x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections,
                    x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.TableId,
                    x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.ItemId)
                .WithName(Resources.OpenRolledSections)
                .WithParameter(Parameters.CodeType, () => codeType)
                .WithParameter(Parameters.MaterialType, MaterialType.Steel);

            // The row displays `SteelGradePlates` but lists the `TableId`/`ItemId` expressions of
            // plates, angles and channels. The custom setter assigns one identifier to all three
            // grades, so a single choice keeps them equal.
            categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
                .AddProperty(
                    x => x.Materials.MaterialDefaults.SteelGradePlates,
                    new Expression<Func<SteelUS, Guid>>[]
                    {
                                x => x.Materials.MaterialDefaults.SteelGradePlates.TableId,
                                x => x.Materials.MaterialDefaults.SteelGradePlates.ItemId,

                                x => x.Materials.MaterialDefaults.SteelGradeAngles.TableId,
                                x => x.Materials.MaterialDefaults.SteelGradeAngles.ItemId,

                                x => x.Materials.MaterialDefaults.SteelGradeChannels.TableId,
                                x => x.Materials.MaterialDefaults.SteelGradeChannels.ItemId
                    })
                .WithSetter(SetSteelPlatesAnglesChannels)
                .WithName(Resources.PlatesAnglesChannels)
                .WithParameter(Parameters.CodeType, () => codeType)
                .WithParameter(Parameters.MaterialType, MaterialType.Steel);

            categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
                .AddProperty(
                    x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections,
                    x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.TableId,
                    x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.ItemId)
                .WithName(Resources.HollowStructuralSections)
                .WithParameter(Parameters.CodeType, () => codeType)
                .WithParameter(Parameters.MaterialType, MaterialType.Steel);
        }

        private void BuildSectionAnalysis()
        {
            // The LRFD and ASD groups are created with `AddGroup` inside these calls, so this call
            // order decides the order in which those groups are added.
            BuildGroupAnalysis();
            BuildGroupCodeFactorsLRFD();
            BuildGroupCodeFactorsASD();
            BuildGroupConcreteBlock();
        }

        private void BuildGroupAnalysis()
        {
            if (!IsMember)
            {
                // The combo is rebuilt from the stored `ConcreteBreakoutResistance` value. The
                // second expression names that same member as the underlying value.
                categoryCalculation_SectionAnalysis_GroupAnalysis
                    .AddProperty(
                        x => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance),
                        x => x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance)
                .WithSetter((steel, value) =>
                        {
                            // The chosen combo value is handed to `SetClassTypeComboBox` with a
                            // typed assignment. That assignment writes a `ConeBreakoutCheckType`
                            // into the `steel` instance being edited.
                            SetClassTypeComboBox(value, (ConeBreakoutCheckType x) => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = x);
                        })
                .WithName(Resources.ConeBreakoutResistanceCheck)
                .WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
            }

            categoryCalculation_SectionAnalysis_GroupAnalysis
                .AddProperty(
                    x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
                .WithName(Resources.FrictionCoefficientPbolt)
                .WithTooltip(Resources.FrictionCoefficientPboltTT)
                .WithUnit(TypeUnit.Double)
                .ShouldBeGreaterThanZero();

            categoryCalculation_SectionAnalysis_GroupAnalysis
                .AddProperty(
                    x => x.Calculation.Analysis.AnalysisGeneral.BaseMetalCapacityAtFusionFace)
                .WithName(Resources.BaseMetalCapacity);

            categoryCalculation_SectionAnalysis_GroupAnalysis
                .AddProperty(
                    x => x.Calculation.Analysis.AnalysisGeneral.DeformationAtBoltHoleAtServiceLoadIsDesignConsideration)
                .WithName(Resources.BoltHoleDeformation)
                .WithTooltip(Resources.BoltHoleDeformation_TT);
        }

        private void BuildGroupCodeFactorsLRFD()
        {
            // Holds the LRFD group; every property below is attached to it.
            var progress = categoryCalculation_SectionAnalysis
                .AddGroup(Resources.LRFDfactors);

            // Every LRFD factor here is limited to the half-open range (0, 1]. For example, 0.75
            // and 1.0 pass, while 0 and 1.2 fail.
            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.TensileAndShearStrengthBolts)
                .WithName(Resources.TensileShearFactor)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.CombinedTensileAndShearStrengthBolts)
                .WithName(Resources.CombinedTensileShearFactor)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.BearingAtBoltHoles)
                .WithName(Resources.BearingFactor)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.FilletWelds)
                .WithName(Resources.FilletWelds)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            // Same (0, 1] range as the other LRFD factors, with an extra tooltip.
            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.MaterialResistanceFactor)
                .WithName(Resources.MaterialFyFactorLRFD)
                .WithTooltip(Resources.MaterialFyFactorLRFDTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.SlipResistantJoint)
                .WithName(Resources.BoltSlipRes)
                .WithTooltip(Resources.BoltSlipRes_LRFDTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            // The two anchor reduction factors exist only in the LRFD group; the ASD group has no
            // counterpart.
            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInTension)
                .WithName(Resources.ReductionFactorTension)
                .WithTooltip(Resources.ReductionFactorTensionTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.LRFD.StrengthReductionFactorForAnchorsInShear)
                .WithName(Resources.ReductionFactorShear)
                .WithTooltip(Resources.ReductionFactorShearTT)
                .ShouldBeInRangeMinExcludedMaxIncluded(0.0, 1.0);
        }

        private void BuildGroupCodeFactorsASD()
        {
            // not used in member
            if (IsMember)
            {
                // Returning here means no ASD group is created in member mode, while the LRFD
                // group above is still built.
                return;
            }

            var progress = categoryCalculation_SectionAnalysis
                .AddGroup(Resources.ASDfactors);

            // ASD factors use a lower bound only: the value must be at least 1.0. For example, 1.0
            // and 2.0 pass, while 0.9 fails, and there is no upper limit.
            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.TensileAndShearStrengthBolts)
                .WithName(Resources.TensileShearFactor)
                .ShouldBeGreaterThanOrEqualTo(1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.CombinedTensileAndShearStrengthBolts)
                .WithName(Resources.CombinedTensileShearFactor)
                .ShouldBeGreaterThanOrEqualTo(1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.BearingAtBoltHoles)
                .WithName(Resources.BearingFactor)
                .ShouldBeGreaterThanOrEqualTo(1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.FilletWelds)
                .WithName(Resources.FilletWelds)
                .ShouldBeGreaterThanOrEqualTo(1.0);

            // This row edits `MaterialSafetyFactor`, whereas the LRFD group edits
            // `MaterialResistanceFactor` under a different label.
            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.MaterialSafetyFactor)
                .WithName(Resources.MaterialFyFactor)
                .WithTooltip(Resources.MaterialFyFactorAsdTT)
                .ShouldBeGreaterThanOrEqualTo(1.0);

            progress
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.ASD.SlipResistantJoint)
                .WithName(Resources.BoltSlipRes)
                .WithTooltip(Resources.BoltSlipRes_ASDTT)
                .ShouldBeGreaterThanOrEqualTo(1.0);
        }

        private void BuildGroupConcreteBlock()
        {
            // The anchor length is added in both modes and must lie between 1 and 20 inclusive.
            // For example, 1 and 20 pass, while 0 and 21 fail.
            categoryCalculation_SectionAnalysis_GroupConcreteBlock
                .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
                .WithName(Resources.AnchorLenStiff)
                .WithTooltip(Resources.AnchorLenStiffTT)
                .ShouldBeInRangeInclusive(1, 20);

            // not used in member
            if (!IsMember)
            {
                // The cut-off uses the range (0, 0.9]. For example, 0.9 passes, while 0 and 0.95
                // fail.
                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => x.Calculation.Analysis.ConcreteBlock.ConcreteLoadedAreaStressCutOff)
                    .WithName(Resources.EffectiveAreaStressCoeffAISC)
                    .WithTooltip(Resources.EffectiveAreaStressCoeffAISC_TT)
                    .ShouldBeInRangeMinExcludedMaxIncluded(0, 0.9);

                // No range rule is attached to this coefficient, so any value the editor accepts
                // is kept.
                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                    .WithName(Resources.FrictionCoeff)
                    .WithTooltip(Resources.FrictionCoeffTT);

                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
                    .WithName(Resources.CrackedConcrete)
                    .WithTooltip(Resources.CrackedConcreteTT);
            }
        }

        private void BuildSectionChecks()
        {
            // The name joins a resource text, a space and a symbol chosen from `codeType`. The
            // tooltip likewise appends the text about multiples of bolt diameter.
            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
                .WithName(Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(this.codeType))
                .WithTooltip(Resources.DistanceDiameterBetweenTT + " " + Resources.AsMultipleOfBoltDiameter);
            // Anchor pitch follows the same pattern, but its tooltip refers to multiples of anchor
            // diameter.
            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.AnchorDetailingMinimumPitch)
                .WithName(Resources.DistanceDiameterBetweenBP)
                .WithTooltip(Resources.DistanceDiameterBetweenBP_TT + " " + Resources.AsMultipleOfAnchorDiameter);
        }

        private void BuildSectionSeismicity()
        {
            // A plain setting bound directly to `Seismicity.PrequalifiedConnection`, with no
            // custom setter.
            categoryDesign_SectionSeismicity_GroupSeismicity
                .AddProperty(x => x.Seismicity.PrequalifiedConnection)
                .WithName(Resources.Prequalification_PrequalifiedConnection)
                .WithTooltip(Resources.Prequalification_PrequalifiedConnectionTT);

            // The frame system is shown as a combo built from the stored enum value. The setter
            // converts the chosen option back into a `MomentFrameSystem`.
            categoryDesign_SectionSeismicity_GroupSeismicity
                .AddProperty(x => CreateMomentFrameSystemCombo(x.Seismicity.FrameSystem),
                    x => x.Seismicity.FrameSystem)
                .WithSetter((steel, value) =>
                    {
                        SetClassTypeComboBox(value, (MomentFrameSystem x) => steel.Seismicity.FrameSystem = x);
                    })
                .WithName(Resources.Prequalification_MomentFrameSystem)
                .WithTooltip(Resources.Prequalification_MomentFrameSystemTT);

            // The connection type follows the same combo-and-setter pattern, using the
            // seven-option list below.
            categoryDesign_SectionSeismicity_GroupSeismicity
                .AddProperty(x => CreatePrequalifiedConnectionTypeCombo(x.Seismicity.ConnectionType),
                    x => x.Seismicity.ConnectionType)
                .WithSetter((steel, value) =>
                    {
                        SetClassTypeComboBox(value, (PrequalifiedConnectionType x) => steel.Seismicity.ConnectionType = x);
                    })
                .WithName(Resources.Prequalification_ConnectionType)
                .WithTooltip(Resources.Prequalification_ConnectionTypeTT);
        }

        /// <summary>
        /// Builds a fresh two-option list on each call and marks the option whose value equals
        /// `type` as selected.
        /// </summary>
        private static ComboboxPropertyValue<object, string> CreateMomentFrameSystemCombo(MomentFrameSystem type)
        {
            var options = new List<ComboboxPropertyOption<object, string>>()
            {
                new ComboboxPropertyOption<object, string>(MomentFrameSystem.SMF, Resources.Prequalification_MomentFrameSystemSMF),
                new ComboboxPropertyOption<object, string>(MomentFrameSystem.IMF, Resources.Prequalification_MomentFrameSystemIMF)
            };

            // The type pattern skips any option whose value is not a `MomentFrameSystem`. If
            // `type` matches neither option, `List.Find` returns null and the combo is built with
            // no selection.
            var selected = options.Find(x => x.Value is MomentFrameSystem t && t == type);
            return new ComboboxPropertyValue<object, string>(selected, options);
        }

        /// <summary>
        /// Creates a new list of seven connection types on each call, each paired with its display
        /// resource.
        /// </summary>
        private static ComboboxPropertyValue<object, string> CreatePrequalifiedConnectionTypeCombo(PrequalifiedConnectionType type)
        {
            var options = new List<ComboboxPropertyOption<object, string>>()
            {
                new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.RBS, Resources.Prequalification_ConnectionTypeRBS),
                new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BUEEP4E, Resources.Prequalification_ConnectionTypeBUEEP4E),
                new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BSEEP4ES, Resources.Prequalification_ConnectionTypeBSEEP4ES),
                new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BSEEP8ES, Resources.Prequalification_ConnectionTypeBSEEP8ES),
                new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.BFP, Resources.Prequalification_ConnectionTypeBFP),
                new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.WUFW, Resources.Prequalification_ConnectionTypeWUFW),
                new ComboboxPropertyOption<object, string>(PrequalifiedConnectionType.DoubleTee, Resources.Prequalification_ConnectionTypeDoubleTee),
            };

            // Matching works as in the frame-system combo: a `type` not in the list makes `Find`
            // return null, so nothing is selected.
            var selected = options.Find(x => x.Value is PrequalifiedConnectionType t && t == type);
            return new ComboboxPropertyValue<object, string>(selected, options);
        }

        /// <summary>
        /// Acts as the setter for the combined picker and keeps the plates, angles and channels
        /// grades identical.
        /// </summary>
        private void SetSteelPlatesAnglesChannels(SteelUS steel, object value)
        {
            // Any value that is not an `MprlItemIdentifier`, including null, is ignored and all
            // three grades keep their previous values.
            if (value is MprlItemIdentifier identifier)
            {
                steel.Materials.MaterialDefaults.SteelGradePlates = identifier;
                steel.Materials.MaterialDefaults.SteelGradeAngles = identifier;
                steel.Materials.MaterialDefaults.SteelGradeChannels = identifier;
            }
        }
    }
}
