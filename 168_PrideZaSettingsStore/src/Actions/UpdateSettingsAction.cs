/*
 * A Redux action pairing one hierarchical settings item with the kind of change, add, update or
 * remove, to apply to it.
 */
using Redux;

using PrideZa.SettingsStore.BasicTypes;

namespace PrideZa.SettingsStore.Actions;

public class UpdateSettingsAction : IAction
{
    public UpdateSettingsAction(IHierarchicalItem item, ActionType actionType)
    {
        Item = item;
        this.ActionType = actionType;
    }

    public IHierarchicalItem Item { get; set; }

    public ActionType ActionType { get; set; }
}
