/*
 * Internal opaque 24-byte native type; its one private long leaves 16 bytes undeclared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct bad_variant_access
	{
		private long data;
	}
}
