/*
 * User control that loads its XAML and exposes edit-session members: two settable object
 * properties, WorkWithClone fixed at false, Commit always returning true, and Cancel doing
 * nothing.
 */
using System.Windows.Controls;

namespace SyneLin.MprlEditor.View
{
    /// <summary>
    /// Interaction logic for EditNameControl.xaml
    /// </summary>
    public partial class EditNameControl : UserControl
    {
        public EditNameControl()
        {
            InitializeComponent();
        }

        public object PresentedModelItem { get; set; }
        public object PresentedInstance { get; set; }
        public bool WorkWithClone { get => false; }

        public bool Commit() { return true; }
        public void Cancel() { }

    }
}
