/*
 * Applies the default grid skin at construction and initializes the ImportVM once the control is
 * loaded.
 */
using SyneLin.TemplateFileManagerUI.VM;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace SyneLin.TemplateFileManagerUI.View
{
    /// <summary>
    /// Interaction logic for ImportControl.xaml
    /// </summary>
    public partial class ImportControl : UserControl
    {
        public ImportControl()
        {
            InitializeComponent();

            Controls.TelerikHelpers.DefaultGridViewSkin(RadGridView1);
        }

        /// <summary>
        /// The data context must already be an ImportVM when Loaded fires.
        /// </summary>
        private void OnControlLoaded(object sender, RoutedEventArgs e)
        {
            (this.DataContext as ImportVM).Initialize();
        }
    }
}
