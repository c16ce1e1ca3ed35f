/*
 * Sets up the link installer application. The constructor starts diagnostics and logs the start.
 * OnStartup merges the shared resource dictionaries, picks a brand from the configuration file,
 * and then merges that brand's window style. OnExit logs the exit code before disposing
 * diagnostics. The chosen brand is kept in the static CurrentSettings, which MainWindow reads for
 * its title and icon, and which stays null until InitializeAppSettings runs.
 */
using CI.CommonUI.Controls;
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows;

using PrideZa.Diagnostics;
using System.Resources;
using PrideZa.Diagnostics.UserEvents;
using SyneLin.Common;

namespace SyneLin.LinkInstaller
{
	/// <summary>
	/// Interakční logika pro App.xaml
	/// </summary>
	public partial class App : Application
	{
        public App()
		{
            ideaDiagnostics = IdeaDiagnostics.Init("IdeaLinkInstaller.log", false, "https://YOUR_SENTRY_KEY@YOUR_SENTRY_ORG.ingest.sentry.io/YOUR_SENTRY_PROJECT", true, "Idea Link Installer", "bim.linkinstaller");
            // The ideaLogger field initializer has already run before this constructor body, so
            // the logger exists when the start event is written.
            ideaLogger.LogEventInformation(new ApplicationStartedEvent(), null, null);
        }

        /// <summary>
        /// Override of startup, we are dynamically setting main window size and style
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("Parts;component/236_CICommonUI/src/CommonUIDictionary.xaml", UriKind.Relative)
            });
            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("Parts;component/044_SyneLin/src/WsBase/Controls/Ws/StyleCommon.xaml", UriKind.Relative)
            });


            // Brand settings must be loaded after the shared dictionaries and before the window
            // style, because the style URI below comes from CurrentSettings.
            InitializeAppSettings();
            
          

            Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri(CurrentSettings.WindowStyle, UriKind.Relative)
            });
        }

        protected override void OnExit(ExitEventArgs e)
        {
            ideaLogger.LogEventInformation(new ApplicationExitedEvent(e.ApplicationExitCode), null, null);

            base.OnExit(e);

            // Diagnostics are disposed last, so the exit event above and anything logged during
            // base.OnExit still go through it.
            ideaDiagnostics.Dispose();
            ideaDiagnostics = null;
        }

        private static Assembly GetModule(string assemblyString)
        {
            // Resolves assemblyString against the directory of the executing assembly, not against
            // the current working directory.
            return Assembly.LoadFrom(
                Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), assemblyString));
        }

        private static string GetAppSettings(string key, string defaultValue)
        {
            try
            {
                // A missing key falls back to defaultValue, and so does a configuration file that
                // cannot be read.
                return ConfigurationManager.AppSettings[key] ?? defaultValue;
            }
            catch (ConfigurationErrorsException)
            {
                return defaultValue;
            }
        }

        private static void SetBrand(object controller)
        {
            // Lazy delays the cast until a property is actually set, so the controller is not
            // touched when neither a title nor a menu image is configured.
            var con = new Lazy<IWindowProperties>(() =>
            {
                return controller as IWindowProperties;
            });

            if (!string.IsNullOrEmpty(CurrentSettings.WindowTitle))
            {
                con.Value.MainTitlePostfix = CurrentSettings.WindowTitle;
            }

            if (CurrentSettings.MenuFileImage != null)
            {
                con.Value.MenuFileImage = CurrentSettings.MenuFileImage;
            }
        }

        private static void InitializeAppSettings()
        {
            // The Brand value is matched case-sensitively. Only Welvidex selects the branded
            // module, and every other value, including a missing key, gets the default settings.
            switch (GetAppSettings(BrandKey, string.Empty))
            {
                case BrandWelvidex:
                    // The brand assembly is loaded from the application directory, and its string
                    // resources supply the window title.
                    var brandModule = GetModule("PrideZa.Welvidex.dll");
                    ResourceManager resMan = new ResourceManager("PrideZa.Welvidex.Properties.Resources", brandModule);

                    CurrentSettings = new MyAppSettings
                    {
                        Brand = BrandWelvidex,
                        WindowStyle = "/PrideZa.Welvidex;component/StyleWPF.xaml",
                        WindowTitle = resMan.GetString("LinkInstallerAppName"),
                        WindowIcon = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/PrideZa.Welvidex;component/Icon.ico")),
                        MenuFileImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/PrideZa.Welvidex;component/Logo.png")),
                    };

                    break;
                default:
                    // The default settings set no MenuFileImage, so it stays null.
                    CurrentSettings = new MyAppSettings
                    {
                        Brand = string.Empty,
                        WindowTitle = SyneLin.LinkInstaller.Properties.Resources.WindowTitle,
                        WindowStyle = "/Parts;component/236_CICommonUI/src/UI/Styles/StyleWPF.xaml",
                        WindowIcon = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/sen.ico")),
                    };
                    break;
            }
        }

        internal static MyAppSettings CurrentSettings { get; private set; }

        internal class MyAppSettings
        {
            public string Brand { get; set; }
            public string WindowStyle { get; set; }
            public string WindowTitle { get; set; }
            public System.Windows.Media.ImageSource WindowIcon { get; set; }
            public System.Windows.Media.ImageSource MenuFileImage { get; set; }

        }

        private System.IDisposable ideaDiagnostics;
        private const string BrandKey = "Brand";
        internal const string BrandWelvidex = "Welvidex";

        private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("linkinstaller.app");
    }
}
