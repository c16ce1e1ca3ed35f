/*
 * Internal opaque native value type whose 8-byte width comes from StructLayout Size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IElroLiaForces
	{
		private long data;
	}
}
