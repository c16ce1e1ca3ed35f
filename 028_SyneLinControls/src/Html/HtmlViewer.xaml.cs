using System;
using System.Windows;

namespace SyneLin.Controls.Html
{
    /// <summary>
    /// Interaction logic for HTMLViewer.xaml
    /// </summary>
    public partial class HtmlViewer:Window
    {
	    public HtmlViewer()
		{
			InitializeComponent();
			// The inner control closes the dialog through this Owner, so it must be set before the
			// window is shown.
			myHtmlViewer.Owner = this;
			this.Title = Properties.Resources.HeaderHTMLViewer;
            // DefaultOwner may not be a Window, in which case the cast leaves Owner null and the
            // dialog has no parent window.
            this.Owner = MessageDialog.DefaultOwner as Window;
            this.Height = 800;
            this.Width = 700;
        }

        /// <summary>
        /// This function show the content of control in dialog window
        /// </summary>
        public void Show()
        {
		    // Hides Window.Show and always opens modally, blocking until Close sets DialogResult.
		    this.ShowDialog();
        }

		/// <summary>
		/// Navigate to specified string
		/// </summary>
		/// <param name="source">specified string</param>
		public void Navigate(string source)
        {
            myHtmlViewer.Navigate(source);
        }

		/// <summary>
		/// Navigate to specified URI
		/// </summary>
		/// <param name="source"></param>
		public void NavigateUrl(Uri source)
        {
            myHtmlViewer.NavigateUrl(source);
        }

		/// <summary>
		/// Navigate to specified string
		/// </summary>
		/// <param name="source">specified string</param>
		public void NavigateToString(string source)
        {
            myHtmlViewer.NavigateToString(source);
        }
    }
}
