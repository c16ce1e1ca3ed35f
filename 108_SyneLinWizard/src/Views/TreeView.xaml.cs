/*
 * Holds the code-behind for a tree view that inherits ModelItemsTreeView and only loads its XAML.
 */
using System.Windows;
using GALVENO.SceneDrw2D;
using Telerik.Windows.Controls;

namespace SyneLin.Wizard.Views
{
	/// <summary>
	/// Interaction logic for TreeView.xaml
	/// </summary>
	public partial class TreeView : SyneLin.Controls.ModelItemsTreeView
    {
        public TreeView()
        {
            InitializeComponent();
        }
    }
}
