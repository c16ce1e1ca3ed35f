/*
 * The main launcher window. It sizes itself from the screen work area within fixed caps and loads
 * its markup. It takes the singleton MainWindowViewModel from Ioc.Default as its data context.
 * Once loaded, it registers itself with the license-status broadcast receiver.
 */
using System.Windows;
using PrideZa.Launcher.Services;
using PrideZa.Launcher.ViewModels;
using System;
using CommunityToolkit.Mvvm.DependencyInjection;
using GALVENO.UI.Common.Dialogs;

namespace PrideZa.Launcher.Views;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window, ICloseable
{
    public MainWindow()
    {
        double screenWidth = SystemParameters.WorkArea.Width;
        double screenHeight = SystemParameters.WorkArea.Height;

        // Takes 87.5% by 83.3% of the work area, capped at 1680 by 900. For example, a 1920×1040
        // work area gives 1680 by about 866.
        double desiredWidth = screenWidth * 0.875;
        double desiredHeight = screenHeight * 0.833;

        desiredWidth = Math.Min(desiredWidth, 1680);
        desiredHeight = Math.Min(desiredHeight, 900);

        // The size is set before InitializeComponent, so a Width or Height set in the XAML would
        // override it.
        this.Width = desiredWidth;
        this.Height = desiredHeight;

        this.InitializeComponent();
        // This needs Ioc.Default to be configured first, which Program does before creating the
        // app.
        var viewModel = Ioc.Default.GetRequiredService<MainWindowViewModel>();
        this.DataContext = viewModel;
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        var licenseStatusChangedBroadcastReceiver = Ioc.Default.GetRequiredService<ILicenseStatusChangedBroadcastReceiver>();
        // Registration runs on Loaded rather than in the constructor, so the receiver gets a
        // window that is already loaded.
        licenseStatusChangedBroadcastReceiver.Register(this);
    }
}
