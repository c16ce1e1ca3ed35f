/*
 * Public opaque native type; its single private field gives managed code nothing to read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaCrossSections
	{
		private long data;
	}
}
