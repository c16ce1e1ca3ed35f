/*
 * Internal 64-byte native value type flagged UnsafeValueType; Size, not its 8-byte field, sets
 * width.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	internal struct RLineForceValues
	{
		private long data;
	}
}
