/*
 * Defines three settings factories for DetailACI, each tagged with Provides(DetailACI). The plain
 * factory wraps a new in-memory view model for any origin. The imperial and metric factories first
 * reset a fresh DetailACI tree to their unit system, and they accept only the Application origin.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Exceptions;
using PrideZa.SharedSettings.Models;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.Diagnostics;
using static PrideZa.SharedSettings.Models.Codes;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    [Provides(DetailACI)]
    public class DetailACIFactoryProvider : ISettingsFactoryProvider<DetailACI>
    {
        /// <summary>
        /// No reset is applied, so the values are whatever DetailACIViewModel starts with.
        /// </summary>
        public ISettings<DetailACI> Create(Origin origin) => new DetailACIViewModel(origin, Source.InMemory);
    }

    [Provides(DetailACI)]
    public class DetailACIImperialFactoryProvider : ISettingsFactoryProvider<DetailACI>
    {
        /// <summary>
        /// Builds imperial defaults. Any origin other than Application raises
        /// SharedSettingsException.
        /// </summary>
        public ISettings<DetailACI> Create(Origin origin)
        {
            switch (origin)
            {
                case Origin.Application:
                    DetailACI tree = new DetailACI();
                    DetailACIViewModel viewModel = new DetailACIViewModel(origin, Source.InMemory);
                    // The new, empty DetailACI tree is handed to the reset together with the view
                    // model.
                    viewModel.ResetToImperial(false, tree);

                    return viewModel;

                default:
                    throw new SharedSettingsException($"The attempted origin is not impemented: {origin}.", true);
            }
        }
    }

    [Provides(DetailACI)]
    public class DetailACIMetricFactoryProvider : ISettingsFactoryProvider<DetailACI>
    {
        /// <summary>
        /// Builds metric defaults the same way, on the Application origin only.
        /// </summary>
        public ISettings<DetailACI> Create(Origin origin)
        {
            switch (origin)
            {
                case Origin.Application:
                    DetailACI tree = new DetailACI();
                    DetailACIViewModel viewModel = new DetailACIViewModel(origin, Source.InMemory);
                    viewModel.ResetToMetric(false, tree);

                    return viewModel;

                default:
                    // Other origins are reported through ExceptionHandler rather than a direct
                    // throw. The null return is reached only if that call returns.
                    ExceptionHandler.ThrowSharedSettingsException($"The attempted origin is not impemented: {origin}.", true);
                    return null;
            }
        }
    }
}
