/*
 * Code-behind for the rating editor control. The constructor loads its XAML, and SetFocus moves
 * keyboard focus to the inner rating control.
 */
using SyneLin.Controls.PropertyGrid.Editors;
using System.Windows;
using System.Windows.Controls;

namespace ConDesignBrowserUI.PropertyGrid
{
    /// <summary>
    /// Interaction logic for RatingPGItemEditor.xaml
    /// </summary>
    public partial class RatingPGItemEditor : UserControl, ICustomPGEditorControl
    {
        public RatingPGItemEditor()
        {
            InitializeComponent();
        }

        public void SetFocus()
        {
            this.ratingControl.Focus();
        }
    }
}
