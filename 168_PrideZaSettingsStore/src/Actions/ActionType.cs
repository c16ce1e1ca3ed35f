/*
 * Names the kind of change an update action applies: add, update or remove.
 */
namespace PrideZa.SettingsStore.Actions;

public enum ActionType
{
    Add = 0,
    Update,
    Remove
}
