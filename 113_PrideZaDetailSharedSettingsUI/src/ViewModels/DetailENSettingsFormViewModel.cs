/*
 * Mirrors the ACI form for the EN code by passing every dependency to FormBaseViewModel<DetailEN>.
 * The main settings instance is declared with window-unsaved-changes, in-memory, Windows-user and
 * EN factory providers. Separate metric and imperial instances each use only their own EN factory,
 * whose Create accepts just the Application origin. ConcreteMenuOptionsService assigns this view
 * model to the DetailEN menu option.
 */
using CommunityToolkit.Mvvm.Input;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.ViewModels;
using PrideZa.DetailSharedSettings.UI.Codes;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.DetailSharedSettings.UI.ViewModels
{
    /// <summary>
    /// Unlike the sealed ACI form, this class can be subclassed.
    /// </summary>
    public class DetailENSettingsFormViewModel : FormBaseViewModel<DetailEN>
    {
        /// <summary>
        /// The keyed property grid uses nameof(DetailEN), so the registration must use the string
        /// "DetailEN". The same WindowUnsavedChangesProvider type appears both in the settings
        /// provider list and as a direct constructor argument, and both are passed on to the base
        /// class.
        /// </summary>
        public DetailENSettingsFormViewModel([UseProviders(typeof(WindowUnsavedChangesProvider),
                                                           typeof(InMemoryProvider),
                                                           typeof(WindowsUserProvider),
                                                           typeof(Providers.DetailENFactoryProvider))] ISettings<DetailEN> settings,
                                             [UseProviders(typeof(Providers.DetailENMetricFactoryProvider))] ISettings<DetailEN> metricFactorySettings,
                                             [UseProviders(typeof(Providers.DetailENImperialFactoryProvider))] ISettings<DetailEN> imperialFactorySettings,
                                             [FromKeyedServices(nameof(DetailEN))] IPropertyGrid propertyGrid,
                                             IKeyBuilder keyBuilder,
                                             IValuesToObjectTreeConverter converter,
                                             WindowUnsavedChangesProvider unsavedChangesProvider,
                                             FileProvider fileProvider,
                                             JsonProvider jsonProvider) :
            base(settings, metricFactorySettings, imperialFactorySettings, propertyGrid, keyBuilder, converter, unsavedChangesProvider, fileProvider, jsonProvider)
        { }
    }
}
