/*
 * Opaque 8-byte native type that IMaterialProvider.GetIdeaMaterial receives through a raw pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaMaterial
	{
		private long data;
	}
}
