/*
 * Builds the settings editor for steel connections under CodeType.ind_is800_2007, on top of the
 * shared SteelPropertyGrid<SteelIND> setup. Setup runs the base layout first, then adds
 * IS-specific analysis inputs and partial safety factors to categories set up by the base class,
 * and adds the detailing checks group only when IsMember is false. Each property binds a lambda
 * path into the SteelIND model and attaches a label, tooltip, unit or validation rule. The
 * concrete-compression check appears as a combo box whose options come from
 * CreateConcreteInCompressionCheckCombo.
 */
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;
using System.Collections.Generic;
using PrideZa.ConnectionSharedSettings.UI.Properties;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;

public class SteelINDPropertyGrid : SteelPropertyGrid<SteelIND>
{
    /// <summary>
    /// Sets codeType here because BuildCheckSettings passes it to ProjectSettingsLabelHelper to get
    /// the bolt-distance symbols in its labels.
    /// </summary>
    public SteelINDPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder)
    {
        codeType = CodeType.ind_is800_2007;
    }

    protected override void Setup(Builder<SteelIND> builder)
    {
        // Runs first because the category objects used by the Build methods below belong to the
        // base class.
        base.Setup(builder);
        BuildAnalysisAndChecks();
        BuildCodeFactors();

        // The detailing checks group is added only when IsMember is false.
        if (!IsMember)
        {
            BuildCheckSettings();
        }
    }


    private void BuildAnalysisAndChecks()
    {

        // The friction coefficient has no unit and must be strictly positive, so 0 is rejected.
        categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance)
                .WithName(Resources.CoeffFricPreBolts_IS)
                .WithTooltip(Resources.CoeffFricPreBoltsTT_IS)
                .WithUnit(Units.Unitless)
                .ShouldBeGreaterThanZero();

        categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete)
                .WithName(Resources.CoeffFricConcrete_IS)
                .WithTooltip(Resources.CoeffFricConcreteTT_IS)
                .WithUnit(Units.Unitless);

        // The getter wraps the stored enum value in a combo box model. The setter passes the
        // chosen option to SetClassTypeComboBox, which writes it back to the model through the
        // given lambda.
        categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => CreateConcreteInCompressionCheckCombo(x.Calculation.Analysis.AnalysisGeneral.ConcreteInCompressionCheck), x => x.Calculation.Analysis.AnalysisGeneral.ConcreteInCompressionCheck)
           .WithSetter((steel, value) => 
                SetClassTypeComboBox(value, (CrtCompCheckIS v) => steel.Calculation.Analysis.AnalysisGeneral.ConcreteInCompressionCheck = v))
           .WithName(Resources.CrtCompCheckIS)
           .WithTooltip(Resources.CrtCompCheckIS_TT);

        // The anchor length accepts values from 1.0 to 20.0 with both ends included, so 20.0 is
        // accepted and 20.1 is rejected.
        categoryCalculation_SectionAnalysis_GroupAnalysis.AddProperty(x => x.CalculationCommon.Analysis.ConcreteBlock.AnchorLengthForStiffnessCalculation)
                 .WithName(Resources.AnchorLenStiff)
                 .WithTooltip(Resources.AnchorLenStiffTT)
                 .ShouldBeInRangeInclusive(1.0, 20.0);
    }

    private void BuildCodeFactors()
    {
        // Each partial safety factor must be at least 1, so 1.0 is accepted and 0.95 is rejected.
        categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaM0)
            .WithName("γ m0")
            .WithTooltip(Resources.PartialFactorYieldIS)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaM1)
            .WithName("γ m1")
            .WithTooltip(Resources.PartialFactorUltStress)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaMf)
            .WithName("γ mf")
            .WithTooltip(Resources.PartialFactorBoltFrictIS)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaMb)
            .WithName("γ mb")
            .WithTooltip(Resources.PartialFactorBoltBearIS)
            .ShouldBeGreaterThanOrEqualTo(1);

        categoryCalculation_SectionAnalysis_GroupCodeFactors.AddProperty(x => x.Calculation.Analysis.CodeFactors.GammaMw)
            .WithName("γ mw")
            .WithTooltip(Resources.PartialFactorWeld)
            .ShouldBeGreaterThanOrEqualTo(1);
    }

    private void BuildCheckSettings()
    {
        // Each label is the resource text, a space, then the code-specific symbol for the current
        // codeType.
        categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.DistanceBetweenBolts)
            .WithName(Resources.DistanceDiameterBetween + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltsSymbol(codeType))
            .WithTooltip(Resources.DistanceDiameterBetweenTT + " " + Resources.AsMultipleOfBoltDiameter);
        categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.DistanceBetweenBoltsAndEdge)
            .WithName(Resources.DistanceDiameterEdge + " " + ProjectSettingsLabelHelper.GetDistanceBetweenBoltAndEdgeSymbol(codeType))
            .WithTooltip(Resources.DistanceDiameterEdgeTT + " " + Resources.AsMultipleOfBoreHoleDiameter);
        categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.BoltMaximumGripLength)
            .WithName(Resources.BoltMaxGripLength)
            .WithTooltip(Resources.BoltMaxGripLengthTT + " " + Resources.AsMultipleOfBoltDiameter);
        categoryCalculation_SectionChecks_GroupChecks.AddProperty(x => x.Calculation.Checks.BracedSystem)
            .WithName(Resources.StiffnessFrameBracedIS)
            .WithTooltip(Resources.StiffnessFrameBracedTT);
    }


    /// <summary>
    /// Offers exactly two choices, chck_IS800 and chck_IS456, each with its clause label as display
    /// text.
    /// </summary>
    private static ComboboxPropertyValue<object, string> CreateConcreteInCompressionCheckCombo(CrtCompCheckIS type)
    {
        var options = new List<ComboboxPropertyOption<object, string>>()
            {
                new ComboboxPropertyOption<object, string>(CrtCompCheckIS.chck_IS800 , "IS 800:2007 – 7.4"),
                new ComboboxPropertyOption<object, string>(CrtCompCheckIS.chck_IS456 , "IS 456:2000 – 34.4"),
            };

        // List.Find returns the first option whose value is a CrtCompCheckIS equal to type. If
        // type matches neither option, it returns null and no option is selected.
        var selectedOption = options.Find(x => x.Value is CrtCompCheckIS b && b == type);

        return new ComboboxPropertyValue<object, string>(selectedOption, options);
    }
}
