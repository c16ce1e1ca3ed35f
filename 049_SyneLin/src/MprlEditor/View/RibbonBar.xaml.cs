/*
 * Ribbon host code-behind: when loaded, it hides the first row of the template's RootPanel grid,
 * and the backstage click opens a context menu.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.MprlEditor.View
{
    public partial class Toolbar : UserControl
    {
        public Toolbar()
        {
            InitializeComponent();
        }

        private void RadRibbonView_Loaded(object sender, RoutedEventArgs e)
        {
            var vb = sender as RadRibbonView;
            var rootPanel = (Grid)vb.Template.FindName("RootPanel", vb);
            // If the template has no RootPanel, the row stays as it is.
            if (rootPanel != null)
                rootPanel.RowDefinitions[0].Height = new GridLength(0d);
        }
        private void ClickBackstage(object sender, RoutedEventArgs e)
        {
            myContextMenu.IsOpen = true;
        }
    }
}
