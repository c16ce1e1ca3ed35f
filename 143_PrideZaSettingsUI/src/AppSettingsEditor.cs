/*
 * Opens the settings window as a modal dialog and reports whether the user saved. The factory
 * builds setting stores for the given settings service, a SettingsViewModel wraps both, and
 * SettingsView displays it. IsSaved is read only after ShowDialog returns, so it reflects what
 * happened in the dialog.
 */
using GALVENO.ProjectData;
using PrideZa.SettingsUI.ViewModels;
using PrideZa.SettingsUI.Views;
using MahApps.Metro.Controls.Dialogs;
using System.Windows;

namespace PrideZa.SettingsUI
{
    /// <inheritdoc cref="IAppSettingsEditor"/>
    public class AppSettingsEditor : IAppSettingsEditor
    {
        private readonly SettingsStore.Application.IAppSettingsStoreFactory appStoreFactory;

        public AppSettingsEditor(SettingsStore.Application.IAppSettingsStoreFactory appStoreFactory)
        {
            this.appStoreFactory = appStoreFactory;
        }

        public bool EditSettings(IAppSettings appSettingsService)
        {
            var stores = this.appStoreFactory.CreateSettingStores(appSettingsService);
            SettingsViewModel settingsVM = new SettingsViewModel(appSettingsService, stores, DialogCoordinator.Instance);

            Window wnd = new SettingsView(settingsVM);
            // The null-conditional keeps this from throwing when there is no current Application,
            // leaving the window without an owner.
            wnd.Owner = System.Windows.Application.Current?.MainWindow;
            wnd.ShowDialog();

            return settingsVM.IsSaved;
        }
    }
}
