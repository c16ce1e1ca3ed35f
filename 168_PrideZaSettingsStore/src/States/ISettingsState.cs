/*
 * Declares what every settings state exposes: a display name and a settings tag.
 */
namespace PrideZa.SettingsStore.States;

public interface ISettingsState
{
    string GetDisplayName();

    string GetSettingsTag();
}
