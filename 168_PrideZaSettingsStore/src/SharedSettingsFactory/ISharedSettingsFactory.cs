/*
 * Declares building application settings from a design code, unit system, concrete and fire design
 * flags, blob storage and general settings; the fire resistance class defaults to R30.
 */
using GALVENO.ProjectData;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;
using SyneLin.WsLibCssService;
using PrideZa.Public;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SettingsStore.SharedSettingsFactory;

public interface ISharedSettingsFactory
{
    IAppSettings CreateApplicationSettings(CodeType designCode, EUnitSystem unitSystem, bool concreteSetup, bool fireDesignSetup, IBlobStorage settingsStorage,
        ISettings<GeneralSettings> generalSettings, FireResistanceClassType fireResistanceClass = FireResistanceClassType.R30);
}
