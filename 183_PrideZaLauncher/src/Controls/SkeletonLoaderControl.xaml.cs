using System.Windows.Controls;

namespace PrideZa.Launcher.Controls
{
	/// <summary>
	/// Interaction logic for SkeletonLoaderControl.xaml
	/// </summary>
	public partial class SkeletonLoader : UserControl
	{
		/// <summary>
		/// The type is SkeletonLoader, matching x:Class in the XAML, not the file name.
		/// </summary>
		public SkeletonLoader()
		{
			InitializeComponent();
		}
	}
}
