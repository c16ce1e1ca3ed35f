/*
 * Dialog-capable window that sets the view model's IsActive to true when loaded and to false when
 * unloaded. DataContext must be an ObservableRecipient. Close and DialogResult are exposed through
 * ICloseable.
 */
using System.Windows;
using GALVENO.UI.Common.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using MahApps.Metro.Controls;

namespace PrideZa.SharedSettings.UI.Views;
/// <summary>
/// Interaction logic for WindowView.xaml
/// </summary>
public partial class WindowView : MetroWindow, ICloseable
{
	private ObservableRecipient ViewModel => (ObservableRecipient)DataContext;

	public WindowView()
	{
		InitializeComponent();
		Loaded += (sender, e) => ViewModel.IsActive = true;
		Unloaded += (sender, e) => ViewModel.IsActive = false;
	}

	bool? ICloseable.DialogResult { get => base.DialogResult; set => base.DialogResult = value; }

	void ICloseable.Close()
	{
		base.Close();
	}
}
