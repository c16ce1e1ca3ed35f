using PrideZa.SettingsStore.Actions;

namespace PrideZa.SettingsUI.Services.Actions
{
    /// <summary>
    /// Service that dispatch Redux actions
    /// </summary>
    public interface IActionDispatcher
    {
        /// <summary>
        /// Dispatch action
        /// </summary>
        /// <param name="obj">Data for the action</param>
        /// <param name="cactionType">Action type</param>
        void Dispatch(object obj, ActionType cactionType);
    }
}
