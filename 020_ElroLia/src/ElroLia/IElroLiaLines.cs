/*
 * Public opaque 8-byte native type whose contents managed code cannot reach through members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaLines
	{
		private long data;
	}
}
