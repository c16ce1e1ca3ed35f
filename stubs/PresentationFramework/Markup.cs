// Stands in for System.Windows.Markup.IStyleConnector of PresentationFramework, which the code
// generated from XAML with event setters in styles implements (154's PictureGalleryControl): with it
// those types load under Mono. Nothing connects under Mono.

namespace System.Windows.Markup
{
	public interface IStyleConnector
	{
		void Connect(int connectionId, object target);
	}
}
