/*
 * Opens hyperlink targets with the system's registered handler. While attached to a Hyperlink, it
 * handles RequestNavigate by passing the URI to the static Navigate, which starts a shell process
 * for it. Navigate can also be called directly. A failed launch is logged as a warning rather than
 * thrown.
 */
namespace SyneLin.Controls.Behaviors
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Documents;
    using Microsoft.Xaml.Behaviors;
    using PrideZa.Diagnostics;

    /// <summary>
    /// Hyperlink with behaviors
    /// </summary>
    public class HyperlinkRequestNavigateBehavior : Behavior<Hyperlink>
    {
        /// <summary>
        /// One logger shared by every instance and by static calls.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.wpf.controls.hyperlinkrequestnavigatebehavior");

        /// <summary>
        /// Start process to navigate the Uri
        /// </summary>
        /// <param name="uri"></param>
        public static void Navigate(Uri uri)
        {
            try
            {
                // UseShellExecute lets the shell open the URL with its registered handler instead
                // of treating it as an executable path.
                Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                ideaLogger.LogWarning($"Opening url: '{uri.AbsoluteUri}' failed", ex);
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.RequestNavigate += this.OnRequestNavigate;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            this.AssociatedObject.RequestNavigate -= this.OnRequestNavigate;
        }

        private void OnRequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            HyperlinkRequestNavigateBehavior.Navigate(e.Uri);
            // Marking the event handled stops it from routing further to other handlers.
            e.Handled = true;
        }
    }
}
