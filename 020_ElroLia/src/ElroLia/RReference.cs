/*
 * Internal 208-byte native value type flagged UnsafeValueType, its size set by StructLayout alone.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 208)]
	internal struct RReference
	{
		private long data;
	}
}
