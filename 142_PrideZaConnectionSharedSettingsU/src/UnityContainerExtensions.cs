/*
 * Registers, in a Unity container, the project-settings window, API, property grid and
 * shared-settings accessors for eight steel root types, one per regional code (AUS, CAN, CHN, EN,
 * HKG, IND, RU, US). The two public methods chain one call per region into a single private
 * generic helper, which bundles three registrations for one root. Each region's call names that
 * root's metric, imperial and plain factory providers and its form view model. Every call hands
 * the same static UpdatePresenterBuilder delegate to the grid creator, so all regions get the same
 * presenter builder, validator and mutator.
 */
using System;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.ConnectionSharedSettings.UI.Mutators;
using PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;
using PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.Member;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Validation;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.SharedSettings.UI.ViewModels;
using Prism.Unity;
using Unity;

namespace PrideZa.ConnectionSharedSettings.UI {
    /// <summary>
    /// Each registration method returns the container it was given, so the calls read as one fluent
    /// chain. Adding a region means adding one more link with that region's seven types.
    /// </summary>
    public static class UnityContainerExtensions {
        /// <summary>
        /// Unity extension to register steel project settings
        /// </summary>
        public static IUnityContainer RegisterSteelProjectSettings(this IUnityContainer container) => container
            // AUS
            .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                <
                    SteelAUS,
                    SteelAUSMetricFactoryProvider,
                    SteelAUSImperialFactoryProvider,
                    SteelAUSFactoryProvider,
                    SteelAUSSettingsFormViewModel,
                    SteelAUSPropertyGrid,
                    SteelMenuOptionsService
                > (updatePresenterBuilder: UpdatePresenterBuilder)
                // CAN
                .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                    <
                        SteelCAN,
                        SteelCANMetricFactoryProvider,
                        SteelCANImperialFactoryProvider,
                        SteelCANFactoryProvider,
                        SteelCANSettingsFormViewModel,
                        SteelCANPropertyGrid,
                        SteelMenuOptionsService
                    > (updatePresenterBuilder: UpdatePresenterBuilder)
                    // CHN
                    .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                        <
                            SteelCHN,
                            SteelCHNMetricFactoryProvider,
                            SteelCHNImperialFactoryProvider,
                            SteelCHNFactoryProvider,
                            SteelCHNSettingsFormViewModel,
                            SteelCHNPropertyGrid,
                            SteelMenuOptionsService
                        > (updatePresenterBuilder: UpdatePresenterBuilder)
                        // EN
                        .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                            <
                                SteelEN,
                                SteelENMetricFactoryProvider,
                                SteelENImperialFactoryProvider,
                                SteelENFactoryProvider,
                                SteelENSettingsFormViewModel,
                                SteelENPropertyGrid,
                                SteelMenuOptionsService
                            > (updatePresenterBuilder: UpdatePresenterBuilder)
                            // HKG
                            .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                <
                                    SteelHKG,
                                    SteelHKGMetricFactoryProvider,
                                    SteelHKGImperialFactoryProvider,
                                    SteelHKGFactoryProvider,
                                    SteelHKGSettingsFormViewModel,
                                    SteelHKGPropertyGrid,
                                    SteelMenuOptionsService
                                > (updatePresenterBuilder: UpdatePresenterBuilder)
                                // IND
                                .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                    <
                                        SteelIND,
                                        SteelINDMetricFactoryProvider,
                                        SteelINDImperialFactoryProvider,
                                        SteelINDFactoryProvider,
                                        SteelINDSettingsFormViewModel,
                                        SteelINDPropertyGrid,
                                        SteelMenuOptionsService
                                    > (updatePresenterBuilder: UpdatePresenterBuilder)
                                    // RU
                                    .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                        <
                                            SteelRU,
                                            SteelRUMetricFactoryProvider,
                                            SteelRUImperialFactoryProvider,
                                            SteelRUFactoryProvider,
                                            SteelRUSettingsFormViewModel,
                                            SteelRUPropertyGrid,
                                            SteelMenuOptionsService
                                        > (updatePresenterBuilder: UpdatePresenterBuilder)
                                        // US
                                        .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                            <
                                                SteelUS,
                                                SteelUSMetricFactoryProvider,
                                                SteelUSImperialFactoryProvider,
                                                SteelUSFactoryProvider,
                                                SteelUSSettingsFormViewModel,
                                                SteelUSPropertyGrid,
                                                SteelMenuOptionsService
                                            > (updatePresenterBuilder: UpdatePresenterBuilder);


        /// <summary>
        /// Passes the same eight roots, factory providers and view models as
        /// RegisterSteelProjectSettings, in the same order. The two methods differ only in the grid
        /// resource, which is the Member variant of each region's property grid here, and in the
        /// menu options service, SteelMemberMenuOptionsService instead of SteelMenuOptionsService.
        /// A change to a region's root, providers or view model therefore has to be made in both
        /// chains, or the two sets of registrations will no longer match.
        /// </summary>
        public static IUnityContainer RegisterSteelMemberProjectSettings(this IUnityContainer container) => container
            // AUS
            .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                    <
                        SteelAUS,
                        SteelAUSMetricFactoryProvider,
                        SteelAUSImperialFactoryProvider,
                        SteelAUSFactoryProvider,
                        SteelAUSSettingsFormViewModel,
                        SteelAUSMemberPropertyGrid,
                        SteelMemberMenuOptionsService
                    > (updatePresenterBuilder: UpdatePresenterBuilder)
                    // CAN
                    .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                            <
                                SteelCAN,
                                SteelCANMetricFactoryProvider,
                                SteelCANImperialFactoryProvider,
                                SteelCANFactoryProvider,
                                SteelCANSettingsFormViewModel,
                                SteelCANMemberPropertyGrid,
                                SteelMemberMenuOptionsService
                            > (updatePresenterBuilder: UpdatePresenterBuilder)
                            // CHN
                            .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                    <
                                        SteelCHN,
                                        SteelCHNMetricFactoryProvider,
                                        SteelCHNImperialFactoryProvider,
                                        SteelCHNFactoryProvider,
                                        SteelCHNSettingsFormViewModel,
                                        SteelCHNMemberPropertyGrid,
                                        SteelMemberMenuOptionsService
                                    > (updatePresenterBuilder: UpdatePresenterBuilder)
                                    // EN
                                    .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                        <
                                            SteelEN,
                                            SteelENMetricFactoryProvider,
                                            SteelENImperialFactoryProvider,
                                            SteelENFactoryProvider,
                                            SteelENSettingsFormViewModel,
                                            SteelENMemberPropertyGrid,
                                            SteelMemberMenuOptionsService
                                        > (updatePresenterBuilder: UpdatePresenterBuilder)
                                        // HKG
                                        .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                            <
                                                SteelHKG,
                                                SteelHKGMetricFactoryProvider,
                                                SteelHKGImperialFactoryProvider,
                                                SteelHKGFactoryProvider,
                                                SteelHKGSettingsFormViewModel,
                                                SteelHKGMemberPropertyGrid,
                                                SteelMemberMenuOptionsService
                                            > (updatePresenterBuilder: UpdatePresenterBuilder)
                                            // IND
                                            .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                                <
                                                    SteelIND,
                                                    SteelINDMetricFactoryProvider,
                                                    SteelINDImperialFactoryProvider,
                                                    SteelINDFactoryProvider,
                                                    SteelINDSettingsFormViewModel,
                                                    SteelINDMemberPropertyGrid,
                                                    SteelMemberMenuOptionsService
                                                > (updatePresenterBuilder: UpdatePresenterBuilder)
                                                // RU
                                                .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                                    <
                                                        SteelRU,
                                                        SteelRUMetricFactoryProvider,
                                                        SteelRUImperialFactoryProvider,
                                                        SteelRUFactoryProvider,
                                                        SteelRUSettingsFormViewModel,
                                                        SteelRUMemberPropertyGrid,
                                                        SteelMemberMenuOptionsService
                                                    > (updatePresenterBuilder: UpdatePresenterBuilder)
                                                    // US
                                                    .RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations
                                                        <
                                                            SteelUS,
                                                            SteelUSMetricFactoryProvider,
                                                            SteelUSImperialFactoryProvider,
                                                            SteelUSFactoryProvider,
                                                            SteelUSSettingsFormViewModel,
                                                            SteelUSMemberPropertyGrid,
                                                            SteelMemberMenuOptionsService
                                                        > (updatePresenterBuilder: UpdatePresenterBuilder);



        /// <summary>
        /// Runs three registrations in a fixed order and returns the container. First the window
        /// and API registration takes all seven type arguments and the presenter delegate. Then a
        /// shared-settings accessor backed by WindowsUserProvider is registered with
        /// TFactoryProvider. Last comes a second accessor backed by InMemoryProvider, which gets no
        /// factory provider. The constraints tie the types to one root. TRoot needs a parameterless
        /// constructor. Both unit-system providers derive from
        /// UnitSystemFactoryProvider&lt;TRoot&gt;. TResource must be a class implementing
        /// IPropertyGridResource&lt;TRoot&gt;. The delegate defaults to null, but both public
        /// callers pass UpdatePresenterBuilder.
        /// </summary>
        private static IUnityContainer RegisterWindowAndApiForProjectSettingsWithPropertyGridValidations<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel, TResource, TMenuOptionsService>
            (this IUnityContainer container, Action<PropertyGridCreator> updatePresenterBuilder = null
            ) where TRoot : IRoot, new()
            where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TFactoryProvider : FactoryProvider<TRoot>
            where TViewModel : FormBaseViewModel
            where TResource : class, IPropertyGridResource<TRoot>
            where TMenuOptionsService : BaseMenuOptionsService => container
                .RegisterWindowAndApiForProjectSettings<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel, TResource, TMenuOptionsService>(updatePresenterBuilder: updatePresenterBuilder)
                .RegisterSharedSettingsAccessor<TRoot, WindowsUserProvider, TFactoryProvider>()
                .RegisterSharedSettingsAccessor<TRoot, InMemoryProvider>();


        /// <summary>
        /// Fits Action&lt;PropertyGridCreator&gt;, so it can be passed as the
        /// updatePresenterBuilder argument. It adds three entries, each keyed by the interface
        /// named in the generic argument. The validator and the mutator are added with int.MinValue
        /// as a second argument. The presenter builder is added without one.
        /// </summary>
        private static void UpdatePresenterBuilder(PropertyGridCreator creator) {
            // A new builder instance is created each time the delegate runs. Creators it is
            // applied to therefore do not share one builder object.
            creator.Add<IPresenterBuilder>(new ConnectionSharedSettingsPresenterBuilder());
            // Registered under IPropertyValidator, so range checks take part in the grid's
            // property validation for every region.
            creator.Add<IPropertyValidator>(new RangeValidator(), int.MinValue);
            // Registered under IPropertyMutator, alongside the validator and with the same
            // int.MinValue argument.
            creator.Add<IPropertyMutator>(new CurrencyUnitSymbolMutator(), int.MinValue);
        }
    }
}
