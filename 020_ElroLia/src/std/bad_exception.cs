/*
 * Internal native value type, 24 bytes wide through Size, exposing no managed members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct bad_exception
	{
		private long data;
	}
}
