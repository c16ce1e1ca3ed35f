/*
 * Gives the ACI form its dependencies and passes them unchanged to FormBaseViewModel<DetailACI>.
 * The working settings are built from a chain of four providers, while the metric and imperial
 * settings each come from a single ACI factory. ConcreteMenuOptionsService attaches this form to
 * the DetailACI menu option.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.DetailSharedSettings.UI.ViewModels
{
    public sealed class DetailACISettingsFormViewModel : FormBaseViewModel<DetailACI>
    {
        /// <summary>
        /// The property grid is resolved by the key nameof(DetailACI), the string "DetailACI", so
        /// renaming the DetailACI type changes the key the container must hold. The three ISettings
        /// parameters differ only in their UseProviders lists, which are listed here in this order.
        /// </summary>
        public DetailACISettingsFormViewModel(
            [UseProviders(typeof(WindowUnsavedChangesProvider),
                          typeof(InMemoryProvider),
                          typeof(WindowsUserProvider),
                          typeof(Providers.DetailACIFactoryProvider))] ISettings<DetailACI> settings,
            [UseProviders(typeof(Providers.DetailACIMetricFactoryProvider))] ISettings<DetailACI> metricFactorySettings,
            [UseProviders(typeof(Providers.DetailACIImperialFactoryProvider))] ISettings<DetailACI> imperialFactorySettings,
            [FromKeyedServices(nameof(DetailACI))] IPropertyGrid propertyGrid,
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter converter,
            WindowUnsavedChangesProvider unsavedChangesProvider,
            FileProvider fileProvider,
            JsonProvider jsonProvider) :
            base(settings, metricFactorySettings, imperialFactorySettings, propertyGrid, keyBuilder, converter, unsavedChangesProvider, fileProvider, jsonProvider)
        { }
    }
}
