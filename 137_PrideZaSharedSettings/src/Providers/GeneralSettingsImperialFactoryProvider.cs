/*
 * Supplies the imperial defaults for the general settings tree as a read-only provider. The base
 * class does the fetching: it builds the keys for GeneralSettings, flattens the TreeData built
 * here into values and pairs the two. The tree copies language, project folder, logo, graphics and
 * advanced settings from the shared-values provider. Its own parts are the imperial unit system,
 * the US steel and concrete codes, the display units with signs such as ft, in, kip and ksi, and
 * rounding steps given as inch fractions. Nothing is cached, so every fetch rebuilds both trees.
 */
using GALVENO.Units;
using GALVENO.Units.WPF.Controls;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers;

/// <summary>
/// Only TreeData is supplied here; Fetch, FetchAll and their async forms all come from
/// UnitSystemFactoryProvider&lt;GeneralSettings&gt;. The generic constraint requires
/// GeneralSettings to be an IRoot with a parameterless constructor. Any section or setting left out
/// of TreeData reaches the base class as null or as its type's default value, so a setting added to
/// the models needs a value here to get an imperial default.
/// </summary>
public class GeneralSettingsImperialFactoryProvider : UnitSystemFactoryProvider<GeneralSettings>
{
    /// <summary>
    /// Keeps no state of its own and passes both services to the base class. There, the key builder
    /// decides which keys exist and in what order, and the converter turns TreeData into a value
    /// sequence that FetchAll zips with those keys by position. The two services therefore have to
    /// list the settings in the same order.
    /// </summary>
    public GeneralSettingsImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter) : base(keyBuilder, valuesToObjectTreeConverter)
    {
    }

    /// <summary>
    /// Each read builds a new tree and also reads the shared TreeData five times, and each of those
    /// reads builds a fresh shared tree and calls GetDefaultLogo again. Graphics and
    /// AdvancedSettings therefore come from separate shared instances. Rounding lengths are stored
    /// in metres by multiplying inch fractions by 0.0254. For example, 1/8 in gives 0.125 × 0.0254
    /// = 0.003175 m for plate dimensions and bolt spacing, and 1/16 in gives 0.0015875 m for plate
    /// thickness and both weld sizes. The display unit entries only name a sign, decimals and
    /// format; no value conversion happens here.
    /// </summary>
    protected override GeneralSettings TreeData => new GeneralSettings
    {
        Customization = new Customization
        {
            Localization = new Localization
            {
                Language = GeneralSettingsSharedValuesFactoryProvider.TreeData.Customization.Localization.Language,
                DefaultProjectFolder = GeneralSettingsSharedValuesFactoryProvider.TreeData.Customization.Localization.DefaultProjectFolder,
                DefaultUnitSystem = EUnitSystem.Imperial,
                Logo = GeneralSettingsSharedValuesFactoryProvider.TreeData.Customization.Localization.Logo
            }
        },

        NewProjectDefaults = new NewProjectDefaults
        {
            InitialSettings = new InitialSettings
            {
                SteelCode = Codes.UsSteel,
                ConcreteCode = Codes.UsConcrete,
                SteelSubcode = Subcodes.Aisc36022Lrfd,
                ConcreteSubcode = Subcodes.EuConcrete
            }
        },

        PresentationUnits = new PresentationUnits
        {
            Main = new Main
            {
                LengthStructure = new UnitSettingItem
                {
                    Sign = "ft",
                    Decimals = 2,
                    Format = UnitFormat.Fixed
                },

                LengthCrossSection = new UnitSettingItem
                {
                    Sign = "in",
                    Decimals = 2,
                    Format = UnitFormat.Fixed
                },

                PlateOrWeldThickness = new UnitSettingItem
                {
                    Sign = "in",
                    Decimals = 16,
                    Format = UnitFormat.Rounded
                },

                Angle = new UnitSettingItem
                {
                    Sign = "°",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                Force = new UnitSettingItem
                {
                    Sign = "kip",
                    Decimals = 2,
                    Format = UnitFormat.Fixed
                },

                Moment = new UnitSettingItem
                {
                    Sign = "kip.ft",
                    Decimals = 2,
                    Format = UnitFormat.Fixed
                },

                Stress = new UnitSettingItem
                {
                    Sign = "ksi",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                Temperature = new UnitSettingItem
                {
                    Sign = "°F",
                    Decimals = 0,
                    Format = UnitFormat.Fixed
                },

                Coefficient = new UnitSettingItem
                {
                    Sign = "-",
                    Decimals = 2,
                    Format = UnitFormat.Fixed
                },

                Curvature = new UnitSettingItem
                {
                    Sign = "1/in",
                    Decimals = 5,
                    Format = UnitFormat.Fixed
                },

                Time = new UnitSettingItem
                {
                    Sign = "d",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                ShortTime = new UnitSettingItem
                {
                    Sign = "s",
                    Decimals = 0,
                    Format = UnitFormat.Fixed
                },

                RelativeHumidity = new UnitSettingItem
                {
                    Sign = "%",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                }
            },

            Material = new Material
            {
                Mass = new UnitSettingItem
                {
                    Sign = "lbm",
                    Decimals = 0,
                    Format = UnitFormat.Fixed
                },

                UnitWeight = new UnitSettingItem
                {
                    Sign = "lb/cu ft",
                    Decimals = 0,
                    Format = UnitFormat.Fixed
                },

                CoefficientOfThermalExpansion = new UnitSettingItem
                {
                    Sign = "-/°F",
                    Decimals = 0,
                    Format = UnitFormat.Fixed
                },

                ThermalConductivity = new UnitSettingItem
                {
                    Sign = "W/(m.K)",
                    Decimals = 2,
                    Format = UnitFormat.FixedOnScreen
                },

                SpecificHeat = new UnitSettingItem
                {
                    Sign = "kJ/(kg.K)",
                    Decimals = 2,
                    Format = UnitFormat.FixedOnScreen
                },

                HeatTransferConvection = new UnitSettingItem
                {
                    Sign = "W/m^2 K",
                    Decimals = 2,
                    Format = UnitFormat.FixedOnScreen
                }
            },

            Results = new Results
            {
                Displacement = new UnitSettingItem
                {
                    Sign = "in",
                    Decimals = 4,
                    Format = UnitFormat.Rounded
                },

                Rotation = new UnitSettingItem
                {
                    Sign = "mrad",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                SteelStrain = new UnitSettingItem
                {
                    Sign = "%",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                ConcreteStrain = new UnitSettingItem
                {
                    Sign = "1e-4",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                CrackWidth = new UnitSettingItem
                {
                    Sign = "in",
                    Decimals = 4,
                    Format = UnitFormat.Rounded
                },

                AxialStiffness = new UnitSettingItem
                {
                    Sign = "kip",
                    Decimals = 0,
                    Format = UnitFormat.Fixed
                },

                FlexuralStiffness = new UnitSettingItem
                {
                    Sign = "MNm2",
                    Decimals = 0,
                    Format = UnitFormat.Fixed
                },

                RotationalStiffness = new UnitSettingItem
                {
                    Sign = "kip-ft/rad",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                ReinforcementRatio = new UnitSettingItem
                {
                    Sign = "%",
                    Decimals = 2,
                    Format = UnitFormat.Fixed
                },

                Utilization = new UnitSettingItem
                {
                    Sign = "%",
                    Decimals = 1,
                    Format = UnitFormat.Fixed
                },

                ReinforcementSlip = new UnitSettingItem
                {
                    Sign = "in",
                    Decimals = 4,
                    Format = UnitFormat.Rounded
                }
            }
        },

        ApplicationUnits = new ApplicationUnits
        {
            NewEntityRounding = new NewEntityRounding
            {
                PlateDimensions = (1 / 8d) * 0.0254,
                PlateThickness = (1 / 16d) * 0.0254,
                BoltSpacing = (1 / 8d) * 0.0254,
                WeldSize = (1 / 16d) * 0.0254,
                OtherEntityRounding = GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Imperial
            },

            ControllerIncrements = new ControllerIncrements
            {
                WeldSize = (1 / 16d) * 0.0254
            }
        },

        Graphics = GeneralSettingsSharedValuesFactoryProvider.TreeData.Graphics,
        AdvancedSettings = GeneralSettingsSharedValuesFactoryProvider.TreeData.AdvancedSettings
    };
}
