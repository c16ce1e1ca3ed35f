// Stands in for the WPF element of the .NET Framework assembly WindowsFormsIntegration that a type
// of Parts.dll declares a field of (the WinForms host of 016's HtmlControlIE), for running the tests
// under Mono: with it the types of Parts.dll load. Its base class HwndHost is in
// stubs/PresentationFramework. It has no members.

namespace System.Windows.Forms.Integration
{
	public class WindowsFormsHost : global::System.Windows.Interop.HwndHost
	{
	}
}
