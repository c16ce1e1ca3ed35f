/*
 * Picks the steel settings window view model for a design code and asks the shared settings
 * provider for an instance of it. Each supported code maps to one view model type, with both EN
 * codes sharing the EN form. The provider, not this helper, decides how the instance is created.
 */
using SyneLin.WsLibCssService;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.UI.Providers;
using PrideZa.SharedSettings.UI.ViewModels;
using System;

namespace PrideZa.ConnectionSharedSettings.UI.Helpers
{
    /// <summary>
    /// Class which create proper <see cref="WindowBaseViewModel"/> based on <see cref="CodeType"/>
    /// </summary>
    public static class SteelSettingsUIHelper
    {
        /// <summary>
        /// Method which create proper <see cref="WindowBaseViewModel"/> for the <see cref="CodeType"/>
        /// </summary>
        public static WindowBaseViewModel GetProjectSettingsWindowViewModel(CodeType code, ISharedSettingsUIProvider sharedSettingsProvider)
        {
            // EN_1993 and EN_1994 both resolve to SteelENSettingsFormViewModel. Any code not
            // listed here, including values that the label helper does handle, throws
            // ArgumentOutOfRangeException naming the code parameter.
            return code switch
            {
                CodeType.EN_1993 => sharedSettingsProvider.GetViewModel<SteelENSettingsFormViewModel>(),
                CodeType.EN_1994 => sharedSettingsProvider.GetViewModel<SteelENSettingsFormViewModel>(),
                CodeType.AISC360_16 => sharedSettingsProvider.GetViewModel<SteelUSSettingsFormViewModel>(),
                CodeType.CISC => sharedSettingsProvider.GetViewModel<SteelCANSettingsFormViewModel>(),
                CodeType.ASA => sharedSettingsProvider.GetViewModel<SteelAUSSettingsFormViewModel>(),
                CodeType.CP_IS_80252 => sharedSettingsProvider.GetViewModel<SteelINDSettingsFormViewModel>(),
                CodeType.SS_HK_22622001 => sharedSettingsProvider.GetViewModel<SteelHKGSettingsFormViewModel>(),
                CodeType.CN_50017 => sharedSettingsProvider.GetViewModel<SteelCHNSettingsFormViewModel>(),
                CodeType.RU_0322543 => sharedSettingsProvider.GetViewModel<SteelRUSettingsFormViewModel>(),
                _ => throw new ArgumentOutOfRangeException(nameof(code))
            };
        }
    }
}
