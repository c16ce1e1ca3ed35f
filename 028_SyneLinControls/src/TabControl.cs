namespace SyneLin.Controls
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// WPF TabControl control.
	/// </summary>
	public class TabControl : System.Windows.Controls.TabControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TabControl"/> class.
		/// </summary>
		public TabControl()
		{
		}
	}
}
