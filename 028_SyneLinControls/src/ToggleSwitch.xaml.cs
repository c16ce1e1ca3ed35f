namespace SyneLin.Controls
{
	using System.Windows.Controls;

	using Telerik.Windows.Controls;

	/// <summary>
	/// Interaction logic for ToggleSwitch.xaml
	/// </summary>
	public partial class ToggleSwitch : RadToggleButton
	{
		public ToggleSwitch()
		{
			// Loads the styling from ToggleSwitch.xaml.
			this.InitializeComponent();
		}
	}
}
