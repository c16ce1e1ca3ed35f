/*
 * Routes every read of the settings tree TRoot to one of two unit-system-specific providers,
 * choosing metric or imperial from the user's current default unit system. Each fetch first reads
 * that unit system from the injected general settings and then passes the keys to the chosen
 * provider. A change in the stored unit system therefore takes effect on the next call without
 * rebuilding this object. Only reading is offered; the class has no write path.
 * GeneralSettingsFactoryProvider binds TRoot to GeneralSettings with its own metric and imperial
 * providers.
 */
using GALVENO.Units;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings.Providers;

public abstract class FactoryProvider<TRoot> : IReadOnlyProvider
    where TRoot : IRoot, new()
{
    /// <summary>
    /// Chosen when the stored unit system is Metric; both providers are set once in the constructor
    /// and held for the object's lifetime.
    /// </summary>
    private readonly UnitSystemFactoryProvider<TRoot> metricFactoryProvider;
    private readonly UnitSystemFactoryProvider<TRoot> imperialFactoryProvider;
    private readonly ISettings<GeneralSettings> generalSettings;

    /// <summary>
    /// The attribute lists WindowsUserProvider and GeneralSettingsMetricFactoryProvider for the
    /// settings from which the unit system is read; no FactoryProvider type appears in that list.
    /// </summary>
    protected FactoryProvider(UnitSystemFactoryProvider<TRoot> metricFactoryProvider, UnitSystemFactoryProvider<TRoot> imperialFactoryProvider, [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
    {
        this.metricFactoryProvider = metricFactoryProvider;
        this.imperialFactoryProvider = imperialFactoryProvider;
        this.generalSettings = generalSettings;
    }

    public List<object> Fetch(SortedSet<KeyWithType> keys) => SelectFactoryProvider().Fetch(keys);

    public async Task<List<object>> FetchAsync(SortedSet<KeyWithType> keys, CancellationToken cancellationToken = default)
        => await (await SelectFactoryProviderAsync(cancellationToken)).FetchAsync(keys, cancellationToken);

    public SortedDictionary<Key, object> FetchAll() => SelectFactoryProvider().FetchAll();

    public async Task<SortedDictionary<Key, object>> FetchAllAsync(CancellationToken cancellationToken = default)
        => await (await SelectFactoryProviderAsync(cancellationToken)).FetchAllAsync();

    /// <summary>
    /// We need to check default unit system of user, because our default value is wrong in case that IdeaCon wasn't open yet
    /// </summary>
    /// <returns>Correct factory provider depending on actual unit system</returns>
    private UnitSystemFactoryProvider<TRoot> SelectFactoryProvider()
    {
        EUnitSystem unitSystem = generalSettings.Fetch(root => root.Customization.Localization.DefaultUnitSystem);

        return SelectFactoryProviderGiven(unitSystem);
    }

    /// <summary>
    /// We need to check default unit system of user, because our default value is wrong in case that IdeaCon wasn't open yet
    /// </summary>
    /// <returns>Correct factory provider depending on actual unit system</returns>
    private async Task<UnitSystemFactoryProvider<TRoot>> SelectFactoryProviderAsync(CancellationToken cancellationToken)
    {
        EUnitSystem unitSystem = await generalSettings.FetchAsync(root => root.Customization.Localization.DefaultUnitSystem, cancellationToken);

        return SelectFactoryProviderGiven(unitSystem);
    }

    /// <summary>
    /// Any value other than Metric or Imperial, such as an undefined numeric enum value, throws
    /// NotSupportedException, and that exception reaches the caller of every Fetch method.
    /// </summary>
    private UnitSystemFactoryProvider<TRoot> SelectFactoryProviderGiven(EUnitSystem unitSystem)
    {
        return unitSystem switch
        {
            EUnitSystem.Metric => metricFactoryProvider,
            EUnitSystem.Imperial => imperialFactoryProvider,
            _ => throw new NotSupportedException($"Not expected direction value: {unitSystem}"),
        };
    }
}

public class GeneralSettingsFactoryProvider : FactoryProvider<GeneralSettings>
{
    public GeneralSettingsFactoryProvider(GeneralSettingsMetricFactoryProvider metricFactoryProvider, GeneralSettingsImperialFactoryProvider imperialFactoryProvider, [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings) : base(metricFactoryProvider, imperialFactoryProvider, generalSettings)
    { }
}
