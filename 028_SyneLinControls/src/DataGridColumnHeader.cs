namespace SyneLin.Controls
{
	/// <summary>
	/// WPF DataGridColumnHeader control.
	/// </summary>
	public class DataGridColumnHeader: System.Windows.Controls.Primitives.DataGridColumnHeader
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="DataGridColumnHeader"/> class.
		/// </summary>
		public DataGridColumnHeader() : base()
		{			
		}
	}
}
