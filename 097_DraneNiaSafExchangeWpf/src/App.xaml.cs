using MvvmCross.Core;
using DraneNia.Kernel.Common.Implementation.Application;
using DraneNia.Kernel.Common.Models.App;
using DraneNia.Kernel.Common.Models.ApplicationsIO.SafExchange;
using DraneNia.Kernel.Common.Models.Logs;
using DraneNia.Kernel.MvvmCross.Contracts.AppStart;
using DraneNia.Kernel.MvvmCross.Implementation.Application;
using DraneNia.SafExchange.Core.Contracts.Application;
using DraneNia.SafExchange.Core.Implementation.Application;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;

namespace DraneNia.SafExchange.Wpf
{
    public partial class App : MvvmCross.Platforms.Wpf.Views.MvxApplication
    {
        /// <summary>
        /// One startup object drives both OnStartup and RunAppStart, so both steps see the same
        /// state.
        /// </summary>
        private readonly ICoreApplicationStartUp applicationStartUp = new SafExchangeApplicationStartUp(MvvmCrossCoreApplication.Instance(), new ApplicationStateExporter<SafExchangeOutputJsonCore>());

        protected override void OnStartup(StartupEventArgs e) {
            // Runs before base.OnStartup and gets KillWpf so the startup logic can close the
            // application.
            this.applicationStartUp.OnStartup(this.KillWpf, e.Args);
            base.OnStartup(e);
        }

        private void KillWpf()
        {
            // Shutdown is marshalled to the UI thread so KillWpf can be called from any thread; it
            // does nothing when there is no current application.
            Application.Current?.Dispatcher?.Invoke(() =>
            {
                Application.Current.Shutdown();
            });
        }

        protected override void RunAppStart(object hint = null)
        {
            // Startup work runs against the IoC container before MvvmCross shows its first view.
            this.applicationStartUp.RunAppStart(MvvmCross.Mvx.IoCProvider);
            base.RunAppStart(hint);
        }

        protected override void RegisterSetup() {
            this.RegisterSetupType<MvvmCross.Platforms.Wpf.Core.MvxWpfSetup<SafExchangeApplication>>();
        }

        /// <summary>
        /// Logs the error and alerts the user through the external service; if resolving or
        /// alerting throws, a plain message box is shown instead.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs dispatcherUnhandledExceptionEventArgs)
        {
            try
            {
#if DEBUG
                if (!Debugger.IsAttached)
                {
                    Debugger.Launch();
                }
#endif

                ISafExchangeExternal external = MvvmCross.Mvx.IoCProvider.Resolve<ISafExchangeExternal>();
                external.Log(dispatcherUnhandledExceptionEventArgs?.Exception?.Message, Category.Error);
                external.CallApplicationEvent(new ApplicationUserAlertEventPayload
                {
                    Header = "Application exception",
                    Content = "Oops! " + Environment.NewLine + " Something went wrong : " + Environment.NewLine + " " + (dispatcherUnhandledExceptionEventArgs?.Exception?.Message ?? "no data")
                });
            }
            catch (Exception)
            {
                MessageBox.Show(dispatcherUnhandledExceptionEventArgs?.Exception?.Message, "Error", MessageBoxButton.OK);
            }
            finally
            {
                // Always marked handled, so the application keeps running after the error.
                dispatcherUnhandledExceptionEventArgs.Handled = true;
            }
        }
    }
}
