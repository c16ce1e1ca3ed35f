/*
 * Public native value type of fixed 8-byte size, with no readable managed members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaLoadCases
	{
		private long data;
	}
}
