/*
 * Loads WPF theme resource dictionaries into an application's merged dictionaries, and the order
 * of calls matters. The primary and ribbon methods always append their dictionaries. The secondary
 * method first checks that the basic dictionary from the primary method is present. A development
 * key binding switches one more dictionary on and off. Dictionaries merged later win during
 * resource lookup, so each addition layers over the ones before it.
 */
using System;
using System.Linq;
using System.Windows;
using PrideZa.Mvvm.Command;
using GALVENO.UI.Common.UI;

namespace GALVENO.UI.Common
{
    public static class WindowThemeHelper
    {
        /// <summary>
        /// Appends two dictionaries in order. Calling this twice adds them again, and a second
        /// basic dictionary then makes the SingleOrDefault check in ApplySecondaryApplicationTheme
        /// throw InvalidOperationException.
        /// </summary>
        public static void ApplyPrimaryApplicationTheme(System.Windows.Application application)
        {
            application.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = ThemeUri.PrimaryApplicationWindowResourcesFileUri
            });
            application.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = ThemeUri.BasicWindowResourcesFileUri
            });
        }

        public static void ApplyRibbonStyle(System.Windows.Application application)
        {
            application.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = ThemeUri.RibbonResourcesFileUri
            });
        }

        public static void ApplySecondaryApplicationTheme(System.Windows.Application application)
        {
            // Exactly one basic dictionary must be present: zero raises the ArgumentException
            // below, and more than one makes SingleOrDefault throw.
            if (application.Resources.MergedDictionaries.SingleOrDefault
                    (d => d.Source == ThemeUri.BasicWindowResourcesFileUri) == null)
            {
                throw new ArgumentException(
                    "Secondary theme is dependent on primary theme. Apply primary one first");
            }

            ApplySecondaryTheme(application, ThemeUri.SecondaryApplicationWindowResourcesFileUri);
        }

        public static void InitializeDevelopmentFeatures(System.Windows.Window window,
            System.Windows.Application application)
        {
            SetKeyStroke(window, application);
        }

        private static void SetKeyStroke(System.Windows.Window window, System.Windows.Application application)
        {
            // Ctrl+Alt+Shift+G on this window runs the toggle, and the lambda captures the given
            // application instance.
            window.InputBindings.Add(new System.Windows.Input.KeyBinding
            {
                Gesture = new System.Windows.Input.KeyGesture(
                    System.Windows.Input.Key.G,
                    System.Windows.Input.ModifierKeys.Control |
                    System.Windows.Input.ModifierKeys.Alt |
                    System.Windows.Input.ModifierKeys.Shift
                ),
                Command = new DelegateCommand(() =>
                {
                    ChangeTheme(application, ThemeUri.GaeApplicationWindowResourcesFileUri);
                }, null)
            });
        }

        private static void ChangeTheme(System.Windows.Application application, Uri secondaryTheme)
        {
            // All is true when no dictionary has this source, so the first press adds it and the
            // next press removes it.
            if (application.Resources.MergedDictionaries.All(
                    d => d.Source != secondaryTheme))

            {
                ApplySecondaryTheme(application, secondaryTheme);
            }
            else
            {
                RemoveSecondaryTheme(application, secondaryTheme);
            }
        }

        private static void RemoveSecondaryTheme(System.Windows.Application application, Uri secondaryTheme)
        {
            var theme = application.Resources.MergedDictionaries.SingleOrDefault(
                d => d.Source == secondaryTheme);
            // Nothing to remove when the dictionary is absent.
            if (theme is null)
            {
                return;
            }

            application.Resources.MergedDictionaries.Remove(theme);
        }

        /// <summary>
        /// Appended at the end, so its keys override the same keys from earlier dictionaries.
        /// </summary>
        private static void ApplySecondaryTheme(System.Windows.Application application, Uri secondaryTheme)
        {
            application.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = secondaryTheme
            });
        }
    }
}
