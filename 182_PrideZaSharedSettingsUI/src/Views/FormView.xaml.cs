/*
 * Sets the view model's IsActive to true on Loaded and to false on Unloaded. DataContext must be
 * an ObservableRecipient, or the cast throws.
 */
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PrideZa.SharedSettings.UI.Views
{
	public partial class FormView : UserControl
	{
		public FormView()
		{
			InitializeComponent();
			Loaded += (sender, e) => ViewModel.IsActive = true;
			Unloaded += (sender, e) => ViewModel.IsActive = false;
		}

		private ObservableRecipient ViewModel => (ObservableRecipient)DataContext;
	}
}
