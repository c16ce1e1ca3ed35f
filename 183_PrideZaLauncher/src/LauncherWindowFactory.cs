/*
 * Builds the launcher's main window. WindowType reports MainWindow's full type name, and the
 * service provider passed in is not kept.
 */
using System.Windows;
using PrideZa.ApplicationBase;
using PrideZa.Launcher.Views;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.Launcher;

public class LauncherWindowFactory : IWindowFactory
{
    public string WindowType => typeof(MainWindow).FullName;

    public LauncherWindowFactory(ServiceProvider serviceProvider)
    { }

    /// <summary>
    /// The window is created with new rather than taken from the container, so it fetches its own
    /// view model through Ioc.Default.
    /// </summary>
    public Window CreateWindow() => new MainWindow();
}
