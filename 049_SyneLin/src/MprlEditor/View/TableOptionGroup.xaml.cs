/*
 * Two ribbon groups, TableGroup and TableGroupGroup, whose code-behind only loads each one's XAML
 * content.
 */
using System.Windows.Controls;

namespace SyneLin.MprlEditor.View
{
    public partial class TableGroup : Telerik.Windows.Controls.RadRibbonGroup
    {
        public TableGroup()
        {
            InitializeComponent();
        }
    }
    public partial class TableGroupGroup : Telerik.Windows.Controls.RadRibbonGroup
    {
        public TableGroupGroup()
        {
            InitializeComponent();
        }
    }
}
