/*
 * Builds the unit-independent part of the general settings: English as the language, the default
 * logo, a project folder under the user's roaming application data, the default colors, the 3D
 * scene options and developer mode switched off. The imperial provider copies its language,
 * folder, logo, graphics and advanced settings from this tree. InitialSettings is created empty,
 * so its codes and subcodes keep their enum defaults. PresentationUnits, ApplicationUnits and
 * DefaultUnitSystem are not set, so this tree is incomplete on its own.
 */
using PrideZa.SharedSettings.Helpers;
using PrideZa.SharedSettings.Models;
using System;
using System.Drawing;

namespace PrideZa.SharedSettings.Providers;

public static class GeneralSettingsSharedValuesFactoryProvider
{
    /// <summary>
    /// Builds a new tree on every read, so callers never share objects, and GetDefaultLogo and the
    /// folder lookup run each time. Color.FromArgb with four arguments takes alpha first, so
    /// SteelSupports is red at alpha 76 out of 255, while the three-argument colors are fully
    /// opaque.
    /// </summary>
    public static GeneralSettings TreeData => new GeneralSettings
    {
        Customization = new Customization
        {
            Localization = new Localization
            {
                Language = "en",
                Logo = CustomerLogoHelpers.GetDefaultLogo(),
                DefaultProjectFolder = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "SYNELIN")
            }
        },

        NewProjectDefaults = new NewProjectDefaults
        {
            InitialSettings = new InitialSettings
            {
                
            }
        },

        Graphics = new PrideZa.SharedSettings.Models.Graphics()
        {
            Colors = new PrideZa.SharedSettings.Models.Colors
            {
                BackgroundTop = Color.White,
                BackgroundBottom = Color.White,
                Members = Color.FromArgb(150, 190, 240),
                Plates = Color.FromArgb(50, 75, 140),
                Bolts = Color.FromArgb(255, 210, 0),
                Welds = Color.FromArgb(255, 210, 0),
                Concrete = Color.FromArgb(200, 200, 200),
                Timber = Color.FromArgb(244, 164, 96),
                CurrentSelection = Color.FromArgb(243, 110, 34),
                SteelSupports = Color.FromArgb(76, 255, 0, 0),
                ConcreteSupports = Color.FromArgb(0, 0, 102),
                SteelLoad = Color.FromArgb(124, 252, 0),
                ConcreteLoad = Color.FromArgb(0, 128, 0),
                LeaderLine = Color.FromArgb(200, 0, 255),
                ReinforcementBars = Color.FromArgb(165, 42, 42),
                ReinforcementStirrups = Color.FromArgb(165, 42, 42),
                Tendon = Color.FromArgb(112, 128, 144),
                BearingPlates = Color.FromArgb(0, 0, 102)
            },

            Scene3d = new PrideZa.SharedSettings.Models.Scene3d
            {
                UseHardwareAcceleration = true,
                EnableAntialiasing = false,
                AntialiasingSampleNumber = GALVENO.Services.Common.Setup.Sampling.S16,
                ShadeVisibility = false,
                Use1dTextures = false,
                ModeForIncompatibleGraphicAdapters = false,
                Standard3dGraphics = GALVENO.Services.Common.Setup.RendererType.GPUAccelerated
            }
        },

        AdvancedSettings = new AdvancedSettings
        {
            DeveloperMode = new DeveloperMode
            {
                TabActive = false
            }
        }
    };
}
