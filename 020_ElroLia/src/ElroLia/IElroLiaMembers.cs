/*
 * Internal opaque 8-byte native type, kept off the assembly's public surface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IElroLiaMembers
	{
		private long data;
	}
}
