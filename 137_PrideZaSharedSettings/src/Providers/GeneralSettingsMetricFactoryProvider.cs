/*
 * Supplies the default GeneralSettings tree for the metric case: metric unit signs, decimal places
 * and display formats for presentation quantities, default design codes for new projects, rounding
 * steps for new entities, and the Metric unit system itself. Language, default project folder,
 * logo, graphics and advanced settings are taken from GeneralSettingsSharedValuesFactoryProvider,
 * so only the unit-dependent parts are written out here. The key builder and tree converter are
 * only passed on to the base class.
 */
using GALVENO.Units;
using GALVENO.Units.WPF.Controls;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings.Providers;

/// <summary>
/// Named in FactoryProvider's UseProviders attribute as one of the providers for the unit-system
/// lookup, and passed to GeneralSettingsFactoryProvider as its metric branch.
/// </summary>
public class GeneralSettingsMetricFactoryProvider : UnitSystemFactoryProvider<GeneralSettings>
{
    /// <summary>
    /// Adds nothing of its own; both dependencies go straight to the base constructor.
    /// </summary>
    public GeneralSettingsMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter) : base(keyBuilder, valuesToObjectTreeConverter) { }

    /// <summary>
    /// Expression-bodied, so every read builds new Customization, NewProjectDefaults,
    /// PresentationUnits and ApplicationUnits objects, and a caller changing them does not affect
    /// later reads. Each of the three shared localization values reads
    /// GeneralSettingsSharedValuesFactoryProvider.TreeData separately, and Graphics and
    /// AdvancedSettings are taken from it as they are. DefaultUnitSystem is fixed at Metric, so any
    /// reader that takes the unit system from this tree gets Metric. Decimals sets the digits after
    /// the point. Format chooses decimal or exponential display, and the three thermal material
    /// quantities use exponential. The rounding values are plain doubles with no unit attached in
    /// this tree. PlateThickness 0.002 and WeldSize 0.001 are finer steps than PlateDimensions and
    /// BoltSpacing at 0.005, and the controller increment for weld size is finer still at 0.0005.
    /// </summary>
    protected override GeneralSettings TreeData => new()
    {
        Customization = new Customization()
        {
            Localization = new Localization()
            {
                Language = GeneralSettingsSharedValuesFactoryProvider.TreeData.Customization.Localization.Language,
                DefaultProjectFolder = GeneralSettingsSharedValuesFactoryProvider.TreeData.Customization.Localization.DefaultProjectFolder,
                DefaultUnitSystem = EUnitSystem.Metric,
                Logo = GeneralSettingsSharedValuesFactoryProvider.TreeData.Customization.Localization.Logo,
            }
        },
        NewProjectDefaults = new NewProjectDefaults()
        {
            InitialSettings = new()
            {
                SteelCode = Codes.EuSteel,
                ConcreteCode = Codes.EuConcrete,
                SteelSubcode = Subcodes.Aisc36022Lrfd,
                ConcreteSubcode = Subcodes.EuConcrete
            }
        },
        PresentationUnits = new PresentationUnits()
        {
            Main = new Main()
            {
                LengthStructure = new UnitSettingItem() { Sign = "m", Decimals = 2, Format = UnitFormat.Decimal },
                LengthCrossSection = new UnitSettingItem() { Sign = "mm", Decimals = 0, Format = UnitFormat.Decimal },
                PlateOrWeldThickness = new UnitSettingItem() { Sign = "mm", Decimals = 1, Format = UnitFormat.Decimal },
                Angle = new UnitSettingItem() { Sign = "°", Decimals = 1, Format = UnitFormat.Decimal },
                Force = new UnitSettingItem() { Sign = "kN", Decimals = 1, Format = UnitFormat.Decimal },
                Moment = new UnitSettingItem() { Sign = "kNm", Decimals = 1, Format = UnitFormat.Decimal },
                Stress = new UnitSettingItem() { Sign = "MPa", Decimals = 1, Format = UnitFormat.Decimal },
                Temperature = new UnitSettingItem() { Sign = "°C", Decimals = 0, Format = UnitFormat.Decimal },
                Coefficient = new UnitSettingItem() { Sign = "-", Decimals = 2, Format = UnitFormat.Decimal },
                Curvature = new UnitSettingItem() { Sign = "1/m", Decimals = 4, Format = UnitFormat.Decimal },
                Time = new UnitSettingItem() { Sign = "d", Decimals = 1, Format = UnitFormat.Decimal },
                ShortTime = new UnitSettingItem() { Sign = "s", Decimals = 0, Format = UnitFormat.Decimal },
                RelativeHumidity = new UnitSettingItem() { Sign = "%", Decimals = 1, Format = UnitFormat.Decimal },
            },
            Material = new Material()
            {
                Mass = new UnitSettingItem { Sign = "kg", Decimals = 0, Format = UnitFormat.Decimal },
                UnitWeight = new UnitSettingItem { Sign = "kg/m3", Decimals = 0, Format = UnitFormat.Decimal },
                CoefficientOfThermalExpansion = new UnitSettingItem { Sign = "1e-6/K", Decimals = 0, Format = UnitFormat.Decimal },
                ThermalConductivity = new UnitSettingItem { Sign = "W/(m.K)", Decimals = 2, Format = UnitFormat.Exponential },
                SpecificHeat = new UnitSettingItem { Sign = "kJ/(kg.K)", Decimals = 2, Format = UnitFormat.Exponential },
                HeatTransferConvection = new UnitSettingItem { Sign = "W/m^2 K", Decimals = 2, Format = UnitFormat.Exponential },
            },
            Results = new Results()
            {
                Displacement = new UnitSettingItem() { Sign = "mm", Decimals = 1, Format = UnitFormat.Decimal },
                Rotation = new UnitSettingItem() { Sign = "mrad", Decimals = 1, Format = UnitFormat.Decimal },
                SteelStrain = new UnitSettingItem() { Sign = "%", Decimals = 1, Format = UnitFormat.Decimal },
                ConcreteStrain = new UnitSettingItem() { Sign = "1e-4", Decimals = 1, Format = UnitFormat.Decimal },
                CrackWidth = new UnitSettingItem() { Sign = "mm", Decimals = 3, Format = UnitFormat.Decimal },
                AxialStiffness = new UnitSettingItem() { Sign = "MN", Decimals = 0, Format = UnitFormat.Decimal },
                FlexuralStiffness = new UnitSettingItem() { Sign = "MNm2", Decimals = 0, Format = UnitFormat.Decimal },
                RotationalStiffness = new UnitSettingItem() { Sign = "MNm/rad", Decimals = 1, Format = UnitFormat.Decimal },
                ReinforcementRatio = new UnitSettingItem() { Sign = "%", Decimals = 2, Format = UnitFormat.Decimal },
                Utilization = new UnitSettingItem() { Sign = "%", Decimals = 1, Format = UnitFormat.Decimal },
                ReinforcementSlip = new UnitSettingItem() { Sign = "mm", Decimals = 3, Format = UnitFormat.Decimal },
            },
        },
        ApplicationUnits = new ApplicationUnits()
        {
            NewEntityRounding = new NewEntityRounding()
            {
                PlateDimensions = 0.005,
                PlateThickness = 0.002,
                BoltSpacing = 0.005,
                WeldSize = 0.001,
                OtherEntityRounding = GALVENO.ApplicationSettings.PreDesign.PreferredRounding.MilimetersOneDecimalPlace
            },
            ControllerIncrements = new()
            {
                WeldSize = 0.0005
            }
        },
        Graphics = GeneralSettingsSharedValuesFactoryProvider.TreeData.Graphics,
        AdvancedSettings = GeneralSettingsSharedValuesFactoryProvider.TreeData.AdvancedSettings,
    };
}
