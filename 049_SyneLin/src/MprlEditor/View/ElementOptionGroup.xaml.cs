/*
 * Ribbon group whose code-behind only loads its XAML content.
 */
using System.Windows.Controls;

namespace SyneLin.MprlEditor.View
{
    public partial class ElementGroup : Telerik.Windows.Controls.RadRibbonGroup
    {
        public ElementGroup()
        {
            InitializeComponent();
        }
    }
}
