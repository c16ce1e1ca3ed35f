/*
 * Internal opaque 24-byte native type; only its first 8 bytes belong to a declared field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct bad_array_new_length
	{
		private long data;
	}
}
