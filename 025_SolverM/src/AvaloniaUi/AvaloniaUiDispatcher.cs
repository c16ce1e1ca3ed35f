/*
 * Marshals actions onto the Avalonia UI thread and ignores null ones; Post queues without waiting,
 * while Invoke waits for the action to finish.
 */
using System;
using Avalonia.Threading;
using SolverM.Evnoro;

namespace SolverM.AvaloniaUi
{
    internal sealed class AvaloniaUiDispatcher : IUiDispatcher
    {
        public void Post(Action action)
        {
            if (action == null) return;
            Dispatcher.UIThread.Post(action);
        }
        public void Invoke(Action action)
        {
            if (action == null) return;
            // On the UI thread the action runs inline.
            if (Dispatcher.UIThread.CheckAccess())
            {
                action();
                return;
            }
            Dispatcher.UIThread.Invoke(action);
        }
    }
}
