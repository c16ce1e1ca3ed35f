/*
 * Internal opaque native value type, 8 bytes wide, with no managed members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IElroLiaNodes
	{
		private long data;
	}
}
