// More WPF types of PresentationFramework that types of Parts.dll (the template manager 102 and the
// picture gallery 154) declare fields of, as in Elements.cs: without members, there so that the
// types of Parts.dll load under Mono.

namespace System.Windows.Controls
{
	public class HeaderedItemsControl : global::System.Windows.Controls.ItemsControl
	{
	}
}
