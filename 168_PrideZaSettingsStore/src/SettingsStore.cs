/*
 * Redux store that also records which settings type and design code its state belongs to; the
 * state type must implement ISettingsState.
 */
using GALVENO.ApplicationSettings;
using SyneLin.WsLibCssService;
using Redux;

namespace PrideZa.SettingsStore
{
    public class SettingsStore<T> : Store<T>, ISettingsStore<T> where T : States.ISettingsState
	{
        /// <summary>
        /// Reducer, initial state and middlewares pass straight to the Redux Store base. When the
        /// initial state is omitted it is default(T), which is null for reference types.
        /// </summary>
        public SettingsStore(SettingsType settingsType, CodeType codeType, Reducer<T> reducer, T initialState = default, params Middleware<T>[] middlewares) : base(reducer, initialState, middlewares)
        {
            CodeType = codeType;
            SettingsType = settingsType;
        }

        /// <summary>
        /// Gets or sets code for a settings store instance
        /// </summary>
        public CodeType CodeType { get; set; }

        public SettingsType SettingsType { get; set; }
    }
}
