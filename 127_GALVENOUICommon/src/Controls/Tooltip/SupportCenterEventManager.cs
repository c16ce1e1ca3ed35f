/*
 * Opens the support center when F1 is pressed in a WPF window and chooses which tags to send based
 * on what is showing. Opening and closing of IdeaToolTip instances is tracked in shared static
 * state. The open tooltip's tags win; otherwise the tags registered for the window that got the
 * key are used, and failing that the global defaults. RegisterGlobalHandlers installs the
 * handlers, so windows register their own tags alongside it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PrideZa.SupportCenterConnector;
using PrideZa.AppErrorHandler.Common;

namespace GALVENO.UI.Common.Controls.Tooltip
{
    public static class SupportCenterEventManager
    {
        private static IdeaToolTip openedToolTip;
        private static IList<SupportCenterTag> globalTags;

        private static readonly IDictionary<System.Windows.Window, IList<SupportCenterTag>> registeredWindows =
            new Dictionary<System.Windows.Window, IList<SupportCenterTag>>();

        public static void RegisterGlobalHandlers(SupportCenterTag defaultTag)
        {
            var defaultTags = new List<SupportCenterTag> { defaultTag };
            RegisterGlobalHandlers(defaultTags);
        }

        public static void RegisterGlobalHandlers(IList<SupportCenterTag> defaultTags)
        {
            // These tags serve windows that never called RegisterWindowHandler.
            globalTags = defaultTags;

            // Passing true makes the handler run even when another handler has already marked the
            // key as handled.
            EventManager.RegisterClassHandler(
                typeof(System.Windows.Window),
                Keyboard.PreviewKeyDownEvent,
                new KeyEventHandler(GlobalPreviewKeyDownEvent),
                true);

            EventManager.RegisterClassHandler(
                typeof(IdeaToolTip),
                ToolTip.OpenedEvent,
                new RoutedEventHandler(ToolTipOpenEvent));
            EventManager.RegisterClassHandler(
                typeof(IdeaToolTip),
                ToolTip.ClosedEvent,
                new RoutedEventHandler(ToolTipCloseEvent));
        }

        public static void RegisterWindowHandler(
            System.Windows.Window window,
            IList<SupportCenterTag> defaultTags)
        {
            window.Closing += WindowOnClosing;
            // Registering the same window again replaces its tags. The entry stays until the
            // window starts closing.
            registeredWindows[window] = defaultTags;
        }

        private static void WindowOnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var window = (System.Windows.Window)sender;
            // Unsubscribing and removing the entry stops the dictionary from holding on to the
            // closing window.
            window.Closing -= WindowOnClosing;
            registeredWindows.Remove(window);
        }

        private static void ToolTipCloseEvent(object sender, RoutedEventArgs e)
        {
            openedToolTip = null;
        }

        private static void ToolTipOpenEvent(object sender, RoutedEventArgs e)
        {
            openedToolTip = sender as IdeaToolTip;
        }

        private static void GlobalPreviewKeyDownEvent(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.F1)
            {
                return;
            }

            var window = sender as System.Windows.Window;
            // For example, a window registered with tag A and no tooltip open sends [A]. An
            // unregistered window sends the global tags.
            if (window != null && registeredWindows.TryGetValue(window, out var windowTags))
            {
                ProcessKeyDownEvent(e, windowTags);
            }
            else
            {
                ProcessKeyDownEvent(e, globalTags);
            }
        }

        private static void ProcessKeyDownEvent(
            KeyEventArgs e,
            IList<SupportCenterTag> fallbackTags)
        {
            try
            {
                // A tooltip built from ReportPdf sends its export tag here instead of the window's
                // tags.
                if (openedToolTip?.Tags != null && openedToolTip.Tags.Any())
                {
                    SupportCenterTooltipFunctions.OpenSupportCenter(openedToolTip.Tags.ToList());
                    return;
                }

                SupportCenterTooltipFunctions.OpenSupportCenter(fallbackTags.ToList());
            }
            finally
            {
                // F1 is marked handled even when opening the support center throws; the exception
                // still propagates.
                e.Handled = true;
            }
        }
    }
}
