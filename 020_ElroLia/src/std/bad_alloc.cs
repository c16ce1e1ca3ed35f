/*
 * Internal opaque native type whose size StructLayout fixes at 24 bytes, three times its field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct bad_alloc
	{
		private long data;
	}
}
