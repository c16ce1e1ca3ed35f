/*
 * Result click data; setting CloseWindow false keeps the window open.
 */
namespace SyneLin.Controls
{
	using Telerik.Windows.Controls;

	public class ResultClickEventArgs : WindowClosedEventArgs
	{
		public ResultClickEventArgs()
		{
			this.CloseWindow = true;
		}

		public bool CloseWindow { get; set; }
	}
}
