/*
 * Code-behind for a WPF user control that shows connection descriptions in a Telerik grid named
 * table. Row buttons call into the ConnectionExportVM held in DataContext. One button shows a
 * node's topology code in a message box. The edit and delete buttons first select the row stored
 * in the button's Tag, then run ActionCommand with an action name. Any newly selected row is
 * scrolled into view.
 */
using PrideZa.Mvvm.Command;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SyneLin.BimToConnections.Client.Main.View;

public partial class ConnectionDesciptorsControlForBIM : UserControl
{
	public ConnectionDesciptorsControlForBIM()
	{
		InitializeComponent();
	}

	public ConnectionDesciptorsControlForBIM(object vm)
	{
		InitializeComponent();
		DataContext = vm;
	}

	private void Button_Click(object sender, RoutedEventArgs e)
	{
		// Each row button inherits that row's ConnectionDescriptionDataVM as its DataContext, and
		// the code is delivered through the callback.
		ConnectionDescriptionDataVM connDescVM = ((sender as FrameworkElement).DataContext as ConnectionDescriptionDataVM)!;
		(DataContext as ConnectionExportVM)!.GetTopologyCode(connDescVM.Node.Id, delegate(ulong topoCode)
		{
			MessageBox.Show($"Topology code : {topoCode}");
		});
	}

	private void editButtonCT_Click(object sender, RoutedEventArgs e)
	{
		table.SelectedItem = (sender as Button)!.Tag;
		((CommandBase)(DataContext as ConnectionExportVM)!.ActionCommand).Execute("EditConnection");
	}

	private void deleteButtonCT_Click(object sender, RoutedEventArgs e)
	{
		table.SelectedItem = (sender as Button)!.Tag;
		((CommandBase)(DataContext as ConnectionExportVM)!.ActionCommand).Execute("DeleteConnection");
	}

	private void OnSelectionChanged(object sender, SelectionChangeEventArgs e)
	{
		// Only the first added item is used; a change that adds nothing does not scroll.
		object selectedItem = e.AddedItems.FirstOrDefault();
		if (selectedItem != null)
		{
			table.ScrollIntoView(selectedItem, (Telerik.Windows.Controls.GridViewColumn)null);
		}
	}
}
