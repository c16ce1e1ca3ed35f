// Stand-in for the attribute of the unmanaged-exports build tool. With the tool, a build step
// rewrites each marked static method into an entry point that native code can call. Without it
// the attribute only marks the methods, which stay callable from .NET.
namespace System.Runtime.InteropServices {
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public sealed class DllExportAttribute : Attribute {
		public DllExportAttribute() { }
		public DllExportAttribute(string exportName) { ExportName = exportName; }
		public DllExportAttribute(string exportName, CallingConvention callingConvention) { ExportName = exportName; CallingConvention = callingConvention; }
		public string ExportName { get; set; }
		public CallingConvention CallingConvention { get; set; }
	}
}
