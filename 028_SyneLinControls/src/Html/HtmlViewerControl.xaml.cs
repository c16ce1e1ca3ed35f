using System;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.Html
{
    /// <summary>
    /// Interaction logic for HTMLViewerControl.xaml
    /// </summary>
    public partial class HtmlViewerControl : UserControl
    {
        #region Owner property
        /// <summary>
        /// Window owner 
        /// </summary>
        public Window Owner { get; set; }
        #endregion

        /// <summary>
        /// CTOR
        /// </summary>
        public HtmlViewerControl()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Navigate to specified string
		/// </summary>
		/// <param name="source">specified string</param>
		public void Navigate(string source)
        {
            myHtmlControl.Navigate(source);
        }

		/// <summary>
		/// Navigate to specified string
		/// </summary>
		/// <param name="source">specified string</param>
		public void NavigateToString(string source)
        {
            myHtmlControl.NavigateToString(source);
        }

		/// <summary>
		/// Navigate to specified URL
		/// </summary>
		/// <param name="source"></param>
		public void NavigateUrl(Uri source)
        {
            // URLs go through the Url property rather than a Navigate method.
            myHtmlControl.Url = source;
        }

        #region Private functions
		/// <summary>
		/// On Print menu item clicked
		/// </summary>
		private void PrintMenu_Click(object sender, EventArgs e)
        {
            myHtmlControl.ShowPrintDialog();
        }

		/// <summary>
		/// On Print button clicked
		/// </summary>
		private void PrintBtn_Click(object sender, RoutedEventArgs e)
        {
            // Print opens the print preview dialog, the same as the Print Preview button;
            // PrintMenu_Click is the handler that opens the print dialog.
            myHtmlControl.ShowPrintPreviewDialog();
        }

		/// <summary>
		/// On saveAs button clicked
		/// </summary>
		private void SaveAsBtn_Click(object sender, RoutedEventArgs e)
        {
            // An empty string is passed as the suggested name for the save dialog.
            myHtmlControl.ShowSaveAsDialog(string.Empty);
        }

		/// <summary>
		/// On Preview button clicked
		/// </summary>
		private void PrintPreviewBtn_Click(object sender, RoutedEventArgs e)
        {
            myHtmlControl.ShowPrintPreviewDialog();
		}

		/// <summary>
		/// On Close button clicked
		/// </summary>
		private void CloseBtn_Click(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult closes a window only when it was opened with ShowDialog, and
			// Owner must have been assigned or this throws.
			Owner.DialogResult = false;
		}
        #endregion

		/// <summary>
		/// Restore back default Header and Footer
		/// </summary>
		public void RestoreHeaderFooter()
		{
			myHtmlControl.RestoreHeaderFooter();
		}

	}
}
