/*
 * Code-behind for the numeric editor view; its constructor only loads the XAML-defined content.
 */
using PrideZa.PropertyGrid.Controls.Controls.ViewModels;
using System.Windows.Controls;

namespace PrideZa.PropertyGrid.Controls.Controls.Views
{
	/// <summary>
	/// Interaction logic for NumberContolView.xaml
	/// </summary>
	public partial class NumberContolView
	{
		public NumberContolView()
		{
			InitializeComponent();
		}
	}
}
