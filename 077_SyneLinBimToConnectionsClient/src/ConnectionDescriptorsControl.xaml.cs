/*
 * Code-behind that routes this control's button clicks to the ConnectionExportVM set as its
 * DataContext. Each handler forwards the click to that view model.
 */
using SyneLin.BimToConnections.Client;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.BimToConnections.Client
{
    /// <summary>
    /// Interaction logic for ConnectionDescriptorsControl.xaml
    /// </summary>
    public partial class ConnectionDescriptorsControl : UserControl
	{
		public ConnectionDescriptorsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lets the caller inject the view model; the handlers below expect it to be a
		/// ConnectionExportVM.
		/// </summary>
		public ConnectionDescriptorsControl(object vm)
		{
			InitializeComponent();
			DataContext = vm;
		}

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext is the row's view model, which supplies the node
            // id; the topology code arrives later through the callback.
            ConnectionDescriptionDataVM desc = (sender as FrameworkElement).DataContext as ConnectionDescriptionDataVM;
			(this.DataContext as ConnectionExportVM).GetTopologyCode(desc.Node.Id, (topoCode) => {
			    MessageBox.Show($"Topology code : { topoCode }"); });
            
        }

		private void GenerateProjectClick(object sender, RoutedEventArgs e)
		{
			(this.DataContext as ConnectionExportVM).GenerateProject();
		}

        private void GenerateResultsCSV(object sender, RoutedEventArgs e)
        {
			(this.DataContext as ConnectionExportVM).ResultsTo_csv();
        }
    }
}
