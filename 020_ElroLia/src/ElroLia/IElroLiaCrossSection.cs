/*
 * Opaque 8-byte native type that the cross-section factory methods receive through raw pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IElroLiaCrossSection
	{
		private long data;
	}
}
