namespace SyneLin.Controls
{
    using System.Windows;
    using System.Windows.Controls;

	/// <summary>
	/// WPF WrapPanel control.
	/// </summary>
	public class WrapPanel : System.Windows.Controls.WrapPanel
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WrapPanel"/> class.
		/// </summary>
		public WrapPanel()
		{
		}
	}
}
