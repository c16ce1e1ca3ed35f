/*
 * Builds the property-grid editors for the SteelAUS shared-settings model on top of the generic
 * steel grid, for the code type AS4100_2020. Setup runs the base setup, then adds analysis options
 * (general analysis, code factors, concrete block), and adds detailing checks only when IsMember
 * is false. Several concrete-related rows are also hidden when IsMember is true. Combo-box rows
 * pair a getter that wraps the stored enum in a combo value with a setter that writes the chosen
 * value back into the model. The codeType field set in the constructor is read lazily by parameter
 * delegates and directly when check labels are built.
 */
using SyneLin.Common;
using SyneLin.MprlModel;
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
using PrideZa.SharedSettings.UI.Parameters;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
    public class SteelAUSPropertyGrid : SteelPropertyGrid<SteelAUS>
    {
        public SteelAUSPropertyGrid(IKeyBuilder keyBuilder)
            : base(keyBuilder)
        {
            // Parameter delegates written as () => codeType read this field when they are invoked.
            // BuildSectionChecks reads it directly while building label text, so a change here
            // affects both the parameters and the symbols shown in check names.
            codeType = SyneLin.WsLibCssService.CodeType.AS4100_2020;
        }

        protected override void Setup(Builder<SteelAUS> builder)
        {
            // The category groups used below are inherited fields that this class does not
            // declare. The rows added here are appended after whatever the base setup adds.
            base.Setup(builder);

            BuildSectionAnalysis();

            // Detailing checks are offered only outside member mode, so a member grid shows
            // analysis settings alone.
            if (!IsMember)
            {
                BuildSectionChecks();
            }
        }

        protected override void BuildSteelMaterialDefaults()
        {
            // The row is bound to the table and item ids of open-rolled sections, angles and
            // channels together. Its setter copies one chosen identifier into all three grades, so
            // angles and channels always follow the open-rolled choice made in this grid.
            categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
                .AddProperty(x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections, new Expression<Func<SteelAUS, Guid>>[]
                    {
                        x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.TableId,
                        x => x.Materials.MaterialDefaults.SteelGradeOpenRolledSections.ItemId,
                        x => x.Materials.MaterialDefaults.SteelGradeAngles.TableId,
                        x => x.Materials.MaterialDefaults.SteelGradeAngles.ItemId,
                        x => x.Materials.MaterialDefaults.SteelGradeChannels.TableId,
                        x => x.Materials.MaterialDefaults.SteelGradeChannels.ItemId
                    })
                .WithSetter(SetOpenRolledSections)
                .WithName(Resources.OpenRolledSections)
                .WithParameter(Parameters.CodeType, () => codeType)
                .WithParameter(Parameters.MaterialType, MaterialType.TYPE_STEEL_I_H_U_MPM);

            // Plates and hollow sections have no custom setter and depend only on their own table
            // and item id pair. Picking a grade here therefore changes only that one field.
            categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
                .AddProperty(x => x.Materials.MaterialDefaults.SteelGradePlates, x => x.Materials.MaterialDefaults.SteelGradePlates.TableId, x => x.Materials.MaterialDefaults.SteelGradePlates.ItemId)
                .WithName(Resources.Plates)
                .WithParameter(Parameters.CodeType, () => codeType)
                .WithParameter(Parameters.MaterialType, MaterialType.TYPE_STEEL_I_H_U_MPM);

            categoryMaterials_SectionMaterialDefaults_GroupMaterialDefaults
                .AddProperty(x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections, x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.TableId, x => x.Materials.MaterialDefaults.SteelGradeHollowStructuralSections.ItemId)
                .WithName(Resources.HollowStructuralSections)
                .WithParameter(Parameters.CodeType, () => codeType)
                .WithParameter(Parameters.MaterialType, MaterialType.TYPE_STEEL_I_H_U_MPM);
        }

        private void BuildSectionAnalysis()
        {
            BuildGroupAnalysis();

            BuildGroupCodeFactors();

            BuildGroupConcreteBlock();
        }

        private void BuildGroupAnalysis()
        {
            if (!IsMember)
            {
                // The getter converts the stored enum into a combo value through the helper. The
                // setter unwraps the selected option through SetClassTypeComboBox before assigning
                // it, so the model keeps the enum rather than the combo object.
                categoryCalculation_SectionAnalysis_GroupAnalysis
                    .AddProperty(x => SteelPropertyGridHelper.CreateConcreteBreakoutResistanceCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance), x => x.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance)
                    .WithSetter((PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelAUS steel, object value) =>
                    {
                        SetClassTypeComboBox<ConeBreakoutCheckType>(value, (v) => steel.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance = v);
                    })
                    .WithName(Resources.ConeBreakoutResistanceCheck)
                    .WithTooltip(ProjectSettingsLabelHelper.GetConcreteBreakoutResistanceTooltip());
            }

            // This row sits outside the IsMember check, so member grids show it as well.
            // Validation rejects zero and negative values.
            categoryCalculation_SectionAnalysis_GroupAnalysis
                .AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
                .WithName(Resources.FrictionCoefficientPbolta)
                .WithTooltip(Resources.FrictionCoefficientPboltTT)
                .WithUnit(TypeUnit.Real)
                .ShouldBeGreaterThanZero();
        }

        private void BuildGroupCodeFactors()
        {
            // Each resistance factor must satisfy 0 < value <= 1, so 0 is rejected while 1 and 0.9
            // are accepted. All six rows share the same range.
            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.StructuralSteelPlyInBearing)
                .WithName(Resources.Structural_Fia)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.BoltsInTensionAndShear)
                .WithName(Resources.Bolt_Fiba)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.PreloadedBolts)
                .WithName(Resources.Bolt_Fipa)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.Welds)
                .WithName(Resources.Weld_Fiwa)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.AnchorsConcreteFailureModes)
                .WithName(Resources.Anchor_Fiara)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);

            categoryCalculation_SectionAnalysis_GroupCodeFactors
                .AddProperty(x => x.Calculation.Analysis.CodeFactors.ConcreteInBearing)
                .WithName(Resources.CrtBearing)
                .ShouldBeInRangeMinExcludedMaxIncluded(0, 1);
        }

        private void BuildGroupConcreteBlock()
        {
            // Validation accepts the bounds themselves, so both 1 and 20 are valid and 0.5 or 21
            // are rejected.
            categoryCalculation_SectionAnalysis_GroupConcreteBlock
                .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
                .WithName(Resources.AnchorLenStiff)
                .WithTooltip(Resources.AnchorLenStiffTT)
                .ShouldBeInRangeInclusive(1, 20);

            // Concrete friction, cracked concrete and the anchor tensile method are hidden in
            // member mode. Only the anchor length row above stays visible there.
            if (!IsMember)
            {
                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                    .WithName(Resources.FrictionCoeff)
                    .WithTooltip(Resources.FrictionCoeffTT);

                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => x.Calculation.Analysis.ConcreteBlock.CrackedConcrete)
                    .WithName(Resources.CrackedConcrete)
                    .WithTooltip(Resources.CrackedConcreteTT);

                // This row follows the same combo pattern as the cone breakout row, using the
                // local option list from CreateAnchorTensileCalculationCombo instead of a shared
                // helper.
                categoryCalculation_SectionAnalysis_GroupConcreteBlock
                    .AddProperty(x => CreateAnchorTensileCalculationCombo(x.Calculation.Analysis.ConcreteBlock.AnchorTensileCalculation), x => x.Calculation.Analysis.ConcreteBlock.AnchorTensileCalculation)
                    .WithSetter((PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelAUS steel, object value) =>
                {
                    SetClassTypeComboBox<AnchorTensileCalculationAUS>(value, (v) => steel.Calculation.Analysis.ConcreteBlock.AnchorTensileCalculation = v);
                })
                    .WithName(Resources.AnchorTensileCalculationAUS)
                    .WithTooltip(Resources.AnchorTensileCalculationAUS_TT);
            }
        }

        private void BuildSectionChecks()
        {
            // Each name is the resource text, a space and a code-specific symbol taken from
            // codeType. The tooltip states the unit, a multiple of the bolt diameter; the anchor
            // pitch row below uses the anchor diameter instead.
            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
                .WithName(Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType))
                .WithTooltip(Resources.DistanceDiameterBetweenTT + " " + Resources.AsMultipleOfBoltDiameter);

            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.DistanceBetweenBoltsAndEdge)
                .WithName(Resources.DistanceDiameterEdge + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType))
                .WithTooltip(Resources.DistanceDiameterEdgeTT + " " + Resources.AsMultipleOfBoltDiameter);

            categoryCalculation_SectionChecks_GroupChecks
                .AddProperty(x => x.Calculation.Checks.AnchorDetailingMinimumPitch)
                .WithName(Resources.DistanceDiameterBetweenBP)
                .WithTooltip(Resources.DistanceDiameterBetweenBP_TT + " " + Resources.AsMultipleOfAnchorDiameter);
        }

        /// <summary>
        /// Builds a combo with two fixed options, each pairing an enum value with a clause
        /// reference as display text. The current value is the option whose Value equals the given
        /// type.
        /// </summary>
        private static ComboboxPropertyValue<object, string> CreateAnchorTensileCalculationCombo(AnchorTensileCalculationAUS type)
        {
            var options = new List<ComboboxPropertyOption<object, string>>
            {
                new ComboboxPropertyOption<object, string>(AnchorTensileCalculationAUS.AS5216_2018, "AS 5216:2018 – 6.2.2"),
                new ComboboxPropertyOption<object, string>(AnchorTensileCalculationAUS.AS4100_2020, "AS 4100:2020 – 9.2.2.2")
            };

            // If type matches neither option, List.Find returns the default of the option type, so
            // the combo has no selected option.
            return new ComboboxPropertyValue<object, string>(options.Find(x => x.Value is AnchorTensileCalculationAUS value && value == type), options);
        }

        /// <summary>
        /// Setter for the open-rolled row. A value that is not an MprlItemIdentifier is ignored and
        /// leaves all three grades unchanged.
        /// </summary>
        private void SetOpenRolledSections(PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelAUS steel, object value)
        {
            if (value is MprlItemIdentifier identifier)
            {
                // The same identifier is assigned to open-rolled sections, angles and channels, so
                // later reads of any of the three return the value chosen here.
                steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = identifier;
                steel.Materials.MaterialDefaults.SteelGradeAngles = identifier;
                steel.Materials.MaterialDefaults.SteelGradeChannels = identifier;
            }
        }
    }
}
