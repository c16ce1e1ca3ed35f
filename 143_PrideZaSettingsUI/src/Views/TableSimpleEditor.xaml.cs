using System.Windows.Controls;

namespace PrideZa.SettingsUI.Views
{
    /// <summary>
    /// Interaction logic for TableSimpleEditor.xaml
    /// </summary>
    public partial class TableSimpleEditor : UserControl
    {
        /// <summary>
        /// Hosts a simple table editor whose behaviour comes entirely from its markup and bindings.
        /// </summary>
        public TableSimpleEditor()
        {
            InitializeComponent();
        }
    }
}
