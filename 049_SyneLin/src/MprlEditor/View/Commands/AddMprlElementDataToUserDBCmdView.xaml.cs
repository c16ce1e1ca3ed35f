/*
 * Code-behind for a user control that only loads its XAML-defined content and adds no logic.
 */
using GALVENO.UI.Common.Dialogs.Metro;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlEditor.View.Commands
{
    public partial class AddMprlElementDataToUserDBCmdView : UserControl
    {
        public AddMprlElementDataToUserDBCmdView()
        {
            InitializeComponent();
        }
    }
}
