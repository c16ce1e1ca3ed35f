/*
 * Internal opaque 8-byte native type with a single private field and no methods.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IElroLiaReferences
	{
		private long data;
	}
}
