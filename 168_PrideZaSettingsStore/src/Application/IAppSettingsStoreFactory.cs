/*
 * Declares creating the list of settings stores for a given application settings service.
 */
using System.Collections.Generic;
using GALVENO.ProjectData;
using PrideZa.SettingsStore.States;

namespace PrideZa.SettingsStore.Application;

public interface IAppSettingsStoreFactory
{
    IList<ISettingsStore<ISettingsState>> CreateSettingStores(IAppSettings appSettingsService);
}
