// The WPF classes that 028's controls derive from (its hyperlink behaviour, a Behavior<Hyperlink>),
// as in Elements.cs: without members, so that the types of Parts.dll load under Mono.
namespace System.Windows.Documents
{
	public class Span : global::System.Windows.Documents.Inline
	{
	}

	public class Hyperlink : global::System.Windows.Documents.Span
	{
	}
}
