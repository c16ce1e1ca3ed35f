using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common.Controls;

/// <summary>
/// Radio button that can be databound to a bool.
/// </summary>
public class DataBoundRadioButton : RadioButton
{
	/// <summary>
	/// Initializes a new instance of the DataBoundRadioButton class.
	/// </summary>
	public DataBoundRadioButton() : base()
	{
	}

	/// <summary>
	/// Does nothing, so checking this button does not uncheck other buttons
	/// of the same group and does not break their bindings.
	/// </summary>
	protected override void OnChecked(RoutedEventArgs e)
	{
	}

}
