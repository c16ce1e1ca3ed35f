using MahApps.Metro.Controls;

namespace GALVENO.UI.Common.Dialogs.Metro
{
	/// <summary>
	/// The Metro-styled window the dialogs of the programs derive from.
	/// </summary>
	public class MetroDialogWindow : MetroWindow
	{
		/// <summary>
		/// The dialog's answer (yes, no, or none when cancelled), beside the window's DialogResult.
		/// </summary>
		public bool? Result { get; set; }
	}
}
