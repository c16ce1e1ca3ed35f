// The WPF classes that the design browser's (107) and the property grid rows' (172) types hold
// fields of, so that Parts' types load under Mono (EF6 reads them all).
namespace System.Windows.Controls
{
	public class Label : global::System.Windows.Controls.ContentControl
	{
	}
}
