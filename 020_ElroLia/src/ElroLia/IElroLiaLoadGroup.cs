/*
 * Public opaque 8-byte native type that managed code can copy or point to but not inspect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaLoadGroup
	{
		private long data;
	}
}
