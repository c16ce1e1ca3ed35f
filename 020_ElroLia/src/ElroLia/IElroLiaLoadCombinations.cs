/*
 * Public opaque native type sized at 8 bytes; its private field is unreachable from managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaLoadCombinations
	{
		private long data;
	}
}
