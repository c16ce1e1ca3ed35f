using System.Windows;

namespace SyneLin.Controls
{
	/// <summary>
	/// event result delegate
	/// </summary>
	public delegate void ModalDialogBaseResult(object sender, bool? result);

	/// <summary>
	/// message dialog event delegate
	/// </summary>
	public delegate void MessageDialogEventFuncs(object sender, MessageDialogArgs args);
}
