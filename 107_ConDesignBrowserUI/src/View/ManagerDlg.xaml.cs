/*
 * Blocks closing the manager dialog while its view model reports IsBusy, through the OnClosing
 * override. Close(bool) and the Closing-event handler both call CanClose, which allows every
 * close, so Close(bool) always records Result.
 */
using System;
using System.ComponentModel;
using System.Windows;
using PrideZa.Diagnostics.UserEvents;
using SyneLin.Controls;
using ConDesignBrowserUI.ViewModel;
using PrideZa.Diagnostics;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for ManagerDlg.xaml
    /// </summary>
    public partial class ManagerDlg
    {
        public bool Result { get; set; }

        public ManagerDlg()
        {
            InitializeComponent();
        }

        private bool CanClose()
        {
            return true;
        }

        public void Close(bool result)
        {
            if (CanClose())
            {
                this.Result = result;
                Close();
            }
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            if (!CanClose())
                e.Cancel = true;
        }

        /// <summary>
        /// Casts DataContext directly, so a ManagerDlgVM must be set before the window closes, as
        /// ShowConDesignManagerDialog does before showing it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (((ManagerDlgVM)this.DataContext).IsBusy)
                e.Cancel = true;

            base.OnClosing(e);
        }

        private void ManagerDialog_Deactivated(object sender, EventArgs e)
        {
            Topmost = false;
        }

        private void ManagerDialog_Loaded(object sender, RoutedEventArgs e)
        {
            Topmost = true;
        }
    }
}
