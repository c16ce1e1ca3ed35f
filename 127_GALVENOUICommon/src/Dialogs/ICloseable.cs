using System.Windows;

namespace GALVENO.UI.Common.Dialogs
{
	/// <summary>
	/// Represents something which can be closed
	/// </summary>
	public interface ICloseable
	{
		/// <summary>
		/// State of the window, i.e. is it minimized, maximized, ...
		/// </summary>
		System.Windows.WindowState WindowState { get; set; }

		/// <summary>
		/// Result of showing the window as a dialog.
		/// </summary>
		bool? DialogResult { get; set; }

		/// <summary>
		/// Closes the window.
		/// </summary>
		void Close();
	}
}
