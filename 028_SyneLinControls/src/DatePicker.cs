namespace SyneLin.Controls
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// WPF DatePicker control.
	/// </summary>
	public class DatePicker : System.Windows.Controls.DatePicker
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DatePicker"/> class.
		/// </summary>
		public DatePicker()
		{
		}
	}
}
