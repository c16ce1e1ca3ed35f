/*
 * Internal opaque 24-byte native type with a single private field and no methods.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nested_exception
	{
		private long data;
	}
}
