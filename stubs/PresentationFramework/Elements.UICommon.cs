// The WPF class that 127's IdeaToolTip derives from, as in Elements.cs: without members, so that
// the types of Parts.dll load under Mono.
namespace System.Windows.Controls
{
	public class ToolTip : global::System.Windows.Controls.ContentControl
	{
	}
}
