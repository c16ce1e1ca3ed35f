/*
 * WPF dialog window that exposes its DialogResult and Close to callers through ICloseable.
 */
using System.Windows;
using MahApps.Metro.Controls;
using GALVENO.UI.Common.Dialogs;
namespace PrideZa.SharedSettings.UI.Views;
/// <summary>
/// Interaction logic for FirstStartDialogView.xaml
/// </summary>
public partial class FirstStartDialogView : MetroWindow, ICloseable
{
	public FirstStartDialogView()
	{
		InitializeComponent();
	}

	bool? ICloseable.DialogResult { get => base.DialogResult; set => base.DialogResult = value; }

	void ICloseable.Close()
	{
		base.Close();
	}
}
