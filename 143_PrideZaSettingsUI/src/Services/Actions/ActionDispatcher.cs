/*
 * Sends settings-store updates on behalf of callers that pass a plain object. The store is
 * injected once and kept, and each call wraps the item and action type in an UpdateSettingsAction.
 */
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.Actions;

namespace PrideZa.SettingsUI.Services.Actions
{
    using PrideZa.SettingsStore.BasicTypes;
    using PrideZa.SettingsStore.States;

    public class ActionDispatcher : IActionDispatcher
    {
        private readonly ISettingsStore<ISettingsState> settingsStore;
        public ActionDispatcher(ISettingsStore<ISettingsState> settingsStore)
        {
            this.settingsStore = settingsStore;
        }

        public void Dispatch(object obj, ActionType actionType)
        {
            // If obj does not implement IHierarchicalItem, the cast yields null and the action is
            // still dispatched with a null item.
            var hierarchicalItem = obj as IHierarchicalItem;
            this.settingsStore.Dispatch(new UpdateSettingsAction(hierarchicalItem, actionType));
        }
    }
}
