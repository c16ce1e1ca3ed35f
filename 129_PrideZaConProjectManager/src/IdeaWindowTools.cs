/*
 * Prepares a WPF host for showing dialogs. Before any dialog opens, it makes sure an Application
 * exists, loads the UI assemblies from this assembly's folder, merges their resource dictionaries
 * into the application resources and applies the Telerik Office2016 theme colors. This work runs
 * once per process, guarded by the static ResourcesInitialized flag. The assemblies are loaded
 * before the merges because the pack URIs name them. OpenDialog and OpenDialogModal run this step
 * first and then pass the main window to the caller's function, which creates and shows the
 * dialog.
 */
using GALVENO.UI.Common;
using System;
using System.Reflection;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Media;

namespace PrideZa.ConProjectManager
{
    public static class IdeaWindowTools
    {
        /// <summary>
        /// Set to true only at the end of a completed ReadIdeaResources run; later calls return at
        /// once, so disableColors only takes effect on the first successful call.
        /// </summary>
        public static bool ResourcesInitialized = false;

        static IdeaWindowTools()
        {
        }

        /// <summary>
        /// The caller's function receives Application.Current.MainWindow, for example to use as the
        /// dialog owner, and its return value is passed back unchanged.
        /// </summary>
        public static T OpenDialog<T>(Func<Window, T> action)
        {
            ReadIdeaResources(false);
            return action(Application.Current.MainWindow);
        }

        

        /// <summary>
        /// Same as OpenDialog, but forwards one extra caller-supplied argument to the function.
        /// </summary>
        public static T OpenDialogModal<T>(Func<Window, object, T> action, object param)
        {
            ReadIdeaResources(false);
            return action(Application.Current.MainWindow, param);
        }

        /// <summary>
        /// Loaded handler that raises the sending window to the front; senders that are not a
        /// Window are ignored.
        /// </summary>
        static void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Window win = sender as Window;
            if (win == null)
                return;
            GALVENO.UI.Common.CommonUIHelper.BringWindowToTop(win);
        }


        public static void ReadIdeaResources(bool disableColors = false)
        {
            if (!ResourcesInitialized)
            {
                // Assemblies are looked up in the folder holding this assembly, not in the process
                // working directory.
                string dir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                if (Application.Current == null)
                {
                    // Constructing a WPF Application makes it Application.Current, which every
                    // later resource merge needs; the local variable itself is not used again.
                    IDEAApp app = new IDEAApp();
                }

                // LoadFrom throws if a listed file is missing, which leaves ResourcesInitialized
                // false, so a later call retries the sequence; Application creation is then
                // skipped because Current already exists.
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "CI.MainAppResources.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "CI.CommonUI.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "SyneLin.WsBase.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "AvalonDock.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "Fluent.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "SyneLin.WsCommon.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "ConModeler.DataProviderService.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "CI.ServiceTypes.dll"));


                Assembly.LoadFrom(System.IO.Path.Combine(dir, "Telerik.Windows.Controls.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "Telerik.Windows.Controls.RibbonView.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "Telerik.Windows.Controls.GridView.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "Telerik.Windows.Controls.Docking.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "Telerik.Windows.Controls.Input.dll"));


                Assembly.LoadFrom(System.IO.Path.Combine(dir, "SyneLin.Wizard.dll"));
                Assembly.LoadFrom(System.IO.Path.Combine(dir, "SyneLin.IdeaProject.dll"));

                Assembly.LoadFrom(System.IO.Path.Combine(dir, "SyneLin.Controls.dll"));

                // load the common resource dictionary
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.MainAppResources;component/Converters/Converters.xaml", UriKind.Relative);
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/CommonUIDictionary.xaml", UriKind.Relative);
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/StyleCommon.xaml", UriKind.Relative);
                
                // Both branches load the shell assembly and merge the base WPF style; only the
                // colored branch adds the Telerik, tree view and color dictionaries and applies
                // the accent theme.
                if (disableColors)
                {
                    Assembly.LoadFrom(System.IO.Path.Combine(dir, "Microsoft.Windows.Shell.dll"));
                    GALVENO.UI.Common.ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/UI/Styles/StyleWPF.xaml", UriKind.Relative);
                }
                else
                {
                    Assembly.LoadFrom(System.IO.Path.Combine(dir, "Microsoft.Windows.Shell.dll"));
                    GALVENO.UI.Common.ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/UI/Styles/StyleWPF.xaml", UriKind.Relative);
                    GALVENO.UI.Common.ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/TelerikRadTreeViewItemStyle.xaml", UriKind.Relative);
                    GALVENO.UI.Common.ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/Telerik.xaml", UriKind.Relative);
                    GALVENO.UI.Common.ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/Colors.xaml", UriKind.Relative);
                    // Runs after Colors.xaml is merged, because UpdateColors() reads the
                    // AccentColor entry from the application resources.
                    UpdateColors();
                }
                ResourcesInitialized = true;
            }
        }

        public static void UpdateColors()
        {
            // The resource must exist and hold a Color, otherwise the unboxing cast throws.
            UpdateColors((Color)Application.Current.Resources["AccentColor"]);
        }

        public static void UpdateColors(Color accentColor)
        {
            Color mouseColor = Color.FromRgb(248, 144, 98);
            Color mouseColorPressed = Color.FromRgb(181, 105, 71);
            // Sets the Telerik theme for the whole application; the accent and focused colors
            // follow the argument, while the mouse-over and pressed colors stay fixed whatever
            // accent is passed.
            StyleManager.ApplicationTheme = new Telerik.Windows.Controls.Office2016Theme();
            Office2016Palette.Palette.AccentColor = accentColor;
            Office2016Palette.Palette.AccentFocusedColor = accentColor;
            Office2016Palette.Palette.AccentMouseOverColor = mouseColor;
            Office2016Palette.Palette.AccentPressedColor = mouseColorPressed;
        }


        public class IDEAApp : Application
        {
            public IDEAApp()
            {
                // Explicit shutdown means closing the last window, such as a dialog, does not end
                // the application.
                ShutdownMode = ShutdownMode.OnExplicitShutdown;
                
            }
        }
    }
}
