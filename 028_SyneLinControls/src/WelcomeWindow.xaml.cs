/*
 * A window that closes only through its own Close method: that sets canClose, and OnClosing
 * cancels every other close request. Because Close is declared new, a call through a Window
 * reference runs the base method with canClose still false and is cancelled.
 */
using GALVENO.UI.Common.Controls;
using PrideZa.Diagnostics;
using System;
using System.ComponentModel;
using System.Windows;

namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for WelcomeWindow.xaml
    /// </summary>
    public partial class WelcomeWindow : Window
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.gui.view.welcome");

        private bool canClose = false;

        public WelcomeWindow()
        {
            InitializeComponent();
        }
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            this.HideSysMenu();
        }
        public new void Close()
        {
            canClose = true;
            base.Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            ideaLogger.LogTrace("OnClosing start");
            base.OnClosing(e);
            e.Cancel = !canClose;
            ideaLogger.LogTrace("OnClosing end");
        }

    }
}
