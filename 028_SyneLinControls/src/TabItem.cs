namespace SyneLin.Controls
{
	using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// WPF TabItem control.
    /// </summary>
    public class TabItem : System.Windows.Controls.TabItem
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="TabItem"/> class.
		/// </summary>
		public TabItem()
        {
        }
    }
}
