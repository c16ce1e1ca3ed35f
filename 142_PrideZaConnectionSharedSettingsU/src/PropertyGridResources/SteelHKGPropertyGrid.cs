/*
 * Configures the property grid editor for SteelHKG settings on top of the shared steel grid, and
 * sets the code type to HK when constructed. Setup runs the base setup, then adds analysis and
 * code-factor entries, and adds the checks entries only when IsMember is false. Each entry binds a
 * settings path to a label, a tooltip, and sometimes a unit and a validation rule. The fillet weld
 * check is shown as a combo box with a custom setter.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using System.Collections.Generic;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
    /// <summary>
    /// Provide property grid for SteelHKG
    /// Sets up existing and possibly new properties for <see cref="SteelHKG"/>.
    /// </summary>
    public class SteelHKGPropertyGrid : SteelPropertyGrid<SteelHKG>
    {
        public SteelHKGPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder)
        {
            // This runs after the base constructor, so codeType is already HK when Setup later
            // builds the bolt-distance label from it.
            codeType = CodeType.HK;
        }

        /// <inheritdoc />
        protected override void Setup(Builder<SteelHKG> builder)
        {
            base.Setup(builder);
            // Analysis entries are added after the base entries, so they follow them in the grid.
            BuildSectionAnalysis();
            // Checks are added only when IsMember is false, so member settings get no
            // bolt-distance or braced-system entries.
            if (!IsMember)
            {
                BuildSectionChecks();
            }
        }


        #region Sections

        private void BuildSectionAnalysis()
        {	
            BuildGroupAnalysis();
            BuildGroupCodeFactors();
        }
        #endregion
        #region Groups

        private void BuildGroupAnalysis()
        {
            
            // The slip-resistance friction coefficient must be greater than zero, while the
            // concrete friction coefficient below has no bound.
            this.categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
                .WithName(Resources.FrictionCoefficientPboltHK)
                .WithTooltip(Resources.FrictionCoefficientPboltTT_HK)
                .WithUnit(TypeUnit.Coeff_xb3_1)
                .ShouldBeGreaterThanZero();
            this.categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                .WithName(Resources.FrictionCoeffHK)
                .WithTooltip(Resources.FrictionCoeffTT_HK)
                .WithUnit(TypeUnit.Coeff_xb3_1);
            // The anchor length for stiffness has no unit and accepts 1 through 20 including both
            // ends, so 0.5 and 21 are rejected.
            this.categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
                .WithName(Resources.AnchorLenStiff)
                .WithTooltip(Resources.AnchorLenStiffTT)
                .ShouldBeInRangeInclusive(1, 20);
            // The first lambda turns the stored method into a combo value for display, and the
            // second points at the bound member. The setter passes the chosen value through
            // SetClassTypeComboBox to write it back.
            this.categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => CreateFilletWeldCheckMethodCombo(x.Calculation.Analysis.AnalysisGeneral.FilletWeldCheck),
                x => x.Calculation.Analysis.AnalysisGeneral.FilletWeldCheck)
                .WithSetter((steel, value) =>
                {
                   SetClassTypeComboBox<WeldCheckMethodHK>(value, v => steel.Calculation.Analysis.AnalysisGeneral.FilletWeldCheck = v);
                })
                .WithName(Resources.WeldCheckMethod)
                .WithTooltip(Resources.WeldCheckMethodTT);
            
        }
          
        private void BuildGroupCodeFactors()
        {
            // Each material factor must be at least 1; γ m1 and γ m2 share the same tooltip.
            this.categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaM1)
                .WithName("γ m1")
                .WithTooltip(Resources.MaterialFactorHK)
                .ShouldBeGreaterThanOrEqualTo(1);

            this.categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaM2)
                .WithName("γ m2")
                .WithTooltip(Resources.MaterialFactorHK)
                .ShouldBeGreaterThanOrEqualTo(1);

            this.categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaM)
                .WithName("γ m")
                .WithTooltip(Resources.PartialFactorC_HK)
                .ShouldBeGreaterThanOrEqualTo(1);
        }


        private void BuildSectionChecks()
        {
            // The label ends with the symbol the helper returns for codeType, joined by a space.
            this.categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
                .WithName(Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType))
                .WithTooltip(Resources.DistanceDiameterBetweenTT + " " + Resources.AsMultipleOfBoltDiameter);

            this.categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.BracedSystem)
                .WithName(Resources.StiffnessFrameBraced)
                .WithTooltip(Resources.StiffnessFrameBracedTT);
        }

        #endregion

        /// <summary>
        /// Create a combo box for weld check method.
        /// </summary>
        /// <param name="type">A type.</param>
        /// <returns>Combo box property value.</returns>
        private static ComboboxPropertyValue<object, string> CreateFilletWeldCheckMethodCombo(WeldCheckMethodHK type)
        {
            // The list holds only the Simplified option, so that is the only method the user can
            // pick.
            var comboOptions = new List<ComboboxPropertyOption<object, string>>()
            {
                new ComboboxPropertyOption<object, string>(WeldCheckMethodHK.Simplified, Resources.WeldCheckMethodSimplified)
            };

            // This selects the option whose value is a WeldCheckMethodHK equal to the stored one.
            // If nothing matches, Find returns the option type's default as the selection.
            var selectedValue = new ComboboxPropertyValue<object, string>(comboOptions.Find(x => x.Value is WeldCheckMethodHK targetType && targetType == type), comboOptions);

            return selectedValue;
        }
    }
}
