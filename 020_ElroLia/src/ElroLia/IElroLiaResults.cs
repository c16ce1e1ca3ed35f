/*
 * Public opaque 8-byte native type; its bytes are not readable through managed members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaResults
	{
		private long data;
	}
}
