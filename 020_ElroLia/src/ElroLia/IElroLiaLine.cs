/*
 * Public opaque native type; StructLayout Size fixes it at 8 bytes, matching its field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaLine
	{
		private long data;
	}
}
