/*
 * Public opaque 8-byte native type; managed code sees no fields or methods on it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaMaterials
	{
		private long data;
	}
}
