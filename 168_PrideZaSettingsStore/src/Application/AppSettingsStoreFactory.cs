/*
 * Builds the Redux settings stores for one application settings service. CreateSettingStores picks
 * a fixed set of settings types from the service's ConcreteSetup flag and calls
 * CreateSettingsStore for each. That method reads the current settings of that type from the
 * service, casts them to the matching interface, and wraps them in the type's state object. It
 * pairs that state with a reducer built over the same service. Each store also records its
 * settings type and the service's design code.
 */
using System.Collections.Generic;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.ApplicationSettings.Cost;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.LoadExtremes;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.ApplicationSettings.Solver;
using GALVENO.ProjectData;
using PrideZa.SettingsStore.Reducers;
using PrideZa.SettingsStore.States;
using Redux;

namespace PrideZa.SettingsStore.Application;

public class AppSettingsStoreFactory : IAppSettingsStoreFactory
{
    /// <summary>
    /// Takes no dependencies; the settings service is passed on each call, so one factory can serve
    /// several services.
    /// </summary>
    public AppSettingsStoreFactory()
    {
    }

    /// <summary>
    /// Returns three stores (Solver, Concrete, FireDesignConcrete) when ConcreteSetup is true,
    /// otherwise four (Cost, PreDesign, FireDesignSteel, LoadExtremes), in the order added; every
    /// call builds a new list and new stores.
    /// </summary>
    public IList<ISettingsStore<ISettingsState>> CreateSettingStores(IAppSettings appSettingsService)
    {
        List<ISettingsStore<ISettingsState>> list = new List<ISettingsStore<ISettingsState>>();
        if (appSettingsService.ConcreteSetup)
        {
            list.Add(CreateSettingsStore(SettingsType.Solver, appSettingsService));
            list.Add(CreateSettingsStore(SettingsType.Concrete, appSettingsService));
            list.Add(CreateSettingsStore(SettingsType.FireDesignConcrete, appSettingsService));
        }
        else
        {
            list.Add(CreateSettingsStore(SettingsType.Cost, appSettingsService));
            list.Add(CreateSettingsStore(SettingsType.PreDesign, appSettingsService));
            list.Add(CreateSettingsStore(SettingsType.FireDesignSteel, appSettingsService));
            list.Add(CreateSettingsStore(SettingsType.LoadExtremes, appSettingsService));
        }

        return list;
    }

    /// <summary>
    /// Maps one settings type to a store whose state type matches it. A cast throws
    /// InvalidCastException if the service returns settings of another interface for that type.
    /// Types without a case get null rather than an exception; CreateSettingStores passes only
    /// handled types, so its lists hold no nulls.
    /// </summary>
    private ISettingsStore<ISettingsState> CreateSettingsStore(SettingsType settingsType, IAppSettings service)
    {
        switch (settingsType)
        {
            case SettingsType.Cost:
            {
                ICostSettings costSettings = (ICostSettings)service.GetSettings(SettingsType.Cost);
                // The delegate is bound to Invoke on a new reducer instance, so each store gets
                // its own reducer holding the shared service.
                Reducer<CostSettingsState> reducer = new CostSettingsReducer(service).Invoke;
                // A store of CostSettingsState is returned as ISettingsStore<ISettingsState>
                // through the interface's covariant out type parameter, which relies on
                // CostSettingsState being a reference type implementing ISettingsState.
                return new SettingsStore<CostSettingsState>(settingsType, service.DesignCode, reducer, new CostSettingsState(costSettings));
            }
            case SettingsType.PreDesign:
            {
                IPDSettings pDSettings = (IPDSettings)service.GetSettings(SettingsType.PreDesign);
                Reducer<PDSettingsState> reducer = new PDSettingsReducer(service).Invoke;
                return new SettingsStore<PDSettingsState>(settingsType, service.DesignCode, reducer, new PDSettingsState(pDSettings));
            }
            case SettingsType.Solver:
            {
                ISolverSettings solverSettings = (ISolverSettings)service.GetSettings(SettingsType.Solver);
                Reducer<SolverSettingsState> reducer = new SolverSettingsReducer(service).Invoke;
                return new SettingsStore<SolverSettingsState>(settingsType, service.DesignCode, reducer, new SolverSettingsState(solverSettings));
            }
            case SettingsType.Concrete:
            {
                IConcreteSettings concreteSettings = (IConcreteSettings)service.GetSettings(SettingsType.Concrete);
                Reducer<ConcreteSettingsState> reducer = new ConcreteSettingsReducer(service).Invoke;
                return new SettingsStore<ConcreteSettingsState>(settingsType, service.DesignCode, reducer, new ConcreteSettingsState(concreteSettings));
            }
            case SettingsType.FireDesignConcrete:
            {
                IConcreteFireDesignSettings concreteFireDesignSettings = (IConcreteFireDesignSettings)service.GetSettings(SettingsType.FireDesignConcrete);
                Reducer<ConcreteFireDesignSettingsState> reducer = new ConcreteFireDesignSettingsReducer(service).Invoke;
                return new SettingsStore<ConcreteFireDesignSettingsState>(settingsType, service.DesignCode, reducer, new ConcreteFireDesignSettingsState(concreteFireDesignSettings));
            }
            case SettingsType.FireDesignSteel:
            {
                ISteelFireDesignSettings steelFireDesignSettings = (ISteelFireDesignSettings)service.GetSettings(SettingsType.FireDesignSteel);
                Reducer<SteelFireDesignSettingsState> reducer = new SteelFireDesignSettingsReducer(service).Invoke;
                return new SettingsStore<SteelFireDesignSettingsState>(settingsType, service.DesignCode, reducer, new SteelFireDesignSettingsState(steelFireDesignSettings));
            }
            case SettingsType.LoadExtremes:
            {
                ILoadExtremesSetings loadExtremesSettings = (ILoadExtremesSetings)service.GetSettings(SettingsType.LoadExtremes);
                Reducer<LEXSettingsState> reducer = new LEXSettingsReducer(service).Invoke;
                return new SettingsStore<LEXSettingsState>(settingsType, service.DesignCode, reducer, new LEXSettingsState(loadExtremesSettings));
            }
            default:
                return null;
        }
    }
}
