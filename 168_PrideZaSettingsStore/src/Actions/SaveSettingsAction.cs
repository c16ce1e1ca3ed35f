/*
 * A Redux action asking for the settings of one settings type to be saved; it carries only the
 * type, not the values, and prints its name plus " invoked".
 */
using GALVENO.ApplicationSettings;
using Redux;

namespace PrideZa.SettingsStore.Actions;

public class SaveSettingsAction : IAction
{
    public SaveSettingsAction(SettingsType settingsType)
    {
        SettingsType = settingsType;
    }

    public SettingsType SettingsType { get; set; }

    public override string ToString()
    {
        return nameof(SaveSettingsAction) + " invoked";
    }
}
