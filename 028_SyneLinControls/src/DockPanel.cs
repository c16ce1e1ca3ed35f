namespace SyneLin.Controls
{
    using System.Windows;
    using System.Windows.Controls;

	/// <summary>
	/// WPF DockPanel control.
	/// </summary>
	public class DockPanel : System.Windows.Controls.DockPanel
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DockPanel"/> class.
		/// </summary>
		public DockPanel()
		{
		}
	}
}
