/*
 * Main settings window. It merges a shared style dictionary into its resources, binds to the given
 * SettingsViewModel, and closes itself when the view model raises DialogClosed.
 */
using PrideZa.SettingsUI.ViewModels;
using MahApps.Metro.Controls;
using System;
using System.Windows;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : MetroWindow
    {
        public SettingsView()
        {
            InitializeComponent();
        }

        public SettingsView(SettingsViewModel settingsVM) : this()
        {
            // The chained constructor has already run InitializeComponent. This pack URI then
            // loads SettingsStyle.xaml from the Parts assembly.
            Resources.MergedDictionaries.Add(
                new ResourceDictionary
                {
                    Source = new Uri("pack://application:,,,/Parts;component/Styles/SettingsStyle.xaml")
                });

            DataContext = settingsVM;
            (DataContext as SettingsViewModel).DialogClosed += OnDialogClosed;
        }

        private void OnDialogClosed()
        {
            Close();
        }
    }
}
