/*
 * Keeps the tree in step with the 2D scene: when the user selects items in the scene, the tree
 * selects the Tag of the first item in the first non-empty selected group.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GALVENO.SceneDrw2D;

namespace SyneLin.Wizard.Views
{
	/// <summary>
	/// Interaction logic for MainView.xaml
	/// </summary>
	public partial class MainView : UserControl
	{
		public MainView()
		{
			InitializeComponent();
        }

        #region Mouse Selection

        private void HeaderedPanel_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void PresenterScene_OnSelection
        (
            GALVENO.SceneDrw2D.Scene2D scene,
            IEnumerable<ISceneItem[]> off,
            IEnumerable<ISceneItem[]> on
        )
        {
            // Only newly selected groups are examined, null or empty groups are skipped, and the
            // handler stops at the first match.
            foreach ( var lst in on )
            {
                if ( lst != null && lst.Length != 0 )
                {
                    treeView.SelectedItem = lst[0].Tag;
                    return;
                }
            }
        }

        #endregion

	}

}
