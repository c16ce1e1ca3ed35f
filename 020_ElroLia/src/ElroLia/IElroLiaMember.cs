/*
 * Public native value type fixed at 8 bytes, with nothing exposed to managed callers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaMember
	{
		private long data;
	}
}
