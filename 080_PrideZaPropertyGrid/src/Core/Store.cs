using System;
using System.Windows.Threading;

namespace PrideZa.PropertyGrid.Core
{
    internal class Store : AbstractStore<State>, IObservable<State>
    {
        private readonly Reducer _reducer;

        public Store(Reducer reducer)
        {
            _reducer = reducer;
            State = new State();
        }

        public void Dispatch(object action)
        {
            // For property value changes the reducer runs at once and only the state update is dispatched,
            // because the value of the property has to be set to the object first
            if (action is PropertyValueChangedAction || action is PropertyValuesChangedAction)
            {
                // The reducer runs synchronously against the current State, which takes its result
                // at once, so an action still queued applies on top of it; the queued publish sends
                // whatever State is current when it runs.
                State = _reducer.Invoke(State, action);
                DispatcherInvoke(() => UpdateState(State));
            }
            else
            {
                // Here the reducer itself runs later, on the dispatcher, against whatever State is
                // current at that time.
                DispatcherInvoke(() => { var newState = _reducer.Invoke(State, action); UpdateState(newState); });
            }
        }

        private static void DispatcherInvoke(Action f)
        {
            // CurrentDispatcher belongs to the calling thread, so this only reaches the UI thread
            // when Dispatch is called from it.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, new Delegate(f.Invoke));
        }

        #region Delegates

        private delegate void Delegate();

        #endregion
    }
}
