// Stands in for the bitmap image types of the .NET Framework assembly PresentationCore
// (System.Windows.Media.Imaging BitmapSource, BitmapImage), for running the tests under Mono, as
// Elements.cs: 129's item view models keep a BitmapImage field, and without the type the types of
// Parts.dll do not load. No members.
namespace System.Windows.Media.Imaging
{
	public class BitmapSource : global::System.Windows.Media.ImageSource
	{
	}

	public class BitmapImage : BitmapSource
	{
	}
}
