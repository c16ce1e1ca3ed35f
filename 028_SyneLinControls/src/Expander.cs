namespace SyneLin.Controls
{
	using System.Windows;
	using System.Windows.Controls;

    /// <summary>
	/// WPF Expander control.
	/// </summary>
	public class Expander : System.Windows.Controls.Expander
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Expander"/> class.
		/// </summary>
		public Expander()
		{
		}
	}
}
