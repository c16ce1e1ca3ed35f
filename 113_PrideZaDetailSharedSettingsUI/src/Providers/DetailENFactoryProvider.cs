/*
 * Defines the DetailEN counterparts of the ACI factories, each tagged with Provides(DetailEN). The
 * plain factory returns an in-memory DetailENViewModel for any origin. The imperial and metric
 * factories build a fresh DetailEN tree, reset the view model to that unit system, and support
 * only Origin.Application.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Exceptions;
using PrideZa.SharedSettings.Models;
using static PrideZa.SharedSettings.Models.Codes;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    [Provides(DetailEN)]
    public class DetailENFactoryProvider : ISettingsFactoryProvider<DetailEN>
    {
        /// <summary>
        /// This one does not check the origin, so every Origin value yields a view model with no
        /// unit reset.
        /// </summary>
        public ISettings<DetailEN> Create(Origin origin) => new DetailENViewModel(origin, Source.InMemory);
    }

    [Provides(DetailEN)]
    public class DetailENImperialFactoryProvider : ISettingsFactoryProvider<DetailEN>
    {
        /// <summary>
        /// Imperial defaults: a new DetailEN tree plus a view model reset with ResetToImperial.
        /// </summary>
        public ISettings<DetailEN> Create(Origin origin)
        {
            switch (origin)
            {
                case Origin.Application:
                    DetailEN tree = new DetailEN();
                    DetailENViewModel viewModel = new DetailENViewModel(origin, Source.InMemory);
                    viewModel.ResetToImperial(false, tree);

                    return viewModel;

                default:
                    // Every origin except Application ends here with a SharedSettingsException.
                    throw new SharedSettingsException($"The attempted origin is not impemented: {origin}.", true);
            }
        }
    }

    [Provides(DetailEN)]
    public class DetailENMetricFactoryProvider : ISettingsFactoryProvider<DetailEN>
    {
        /// <summary>
        /// Metric defaults: the same steps with ResetToMetric. Unlike the ACI metric factory, it
        /// throws directly.
        /// </summary>
        public ISettings<DetailEN> Create(Origin origin)
        {
            switch (origin)
            {
                case Origin.Application:
                    DetailEN tree = new DetailEN();
                    DetailENViewModel viewModel = new DetailENViewModel(origin, Source.InMemory);
                    viewModel.ResetToMetric(false, tree);

                    return viewModel;

                default:
                    throw new SharedSettingsException($"The attempted origin is not impemented: {origin}.", true);
            }
        }
    }
}
