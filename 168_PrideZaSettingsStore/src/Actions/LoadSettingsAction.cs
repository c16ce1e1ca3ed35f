/*
 * A Redux action carrying a settings object to load into a store; its ToString gives the class
 * name followed by " invoked".
 */
using GALVENO.ApplicationSettings;
using Redux;

namespace PrideZa.SettingsStore.Actions;

public class LoadSettingsAction : IAction
{
    public LoadSettingsAction(ISettings settings)
    {
        Settings = settings;
    }

    public ISettings Settings { get; set; }

    public override string ToString()
    {
        return nameof(LoadSettingsAction) + " invoked";
    }
}
