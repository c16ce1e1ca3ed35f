/*
 * Public opaque native type whose 8-byte size StructLayout sets, with one private field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct IElroLiaModel
	{
		private long data;
	}
}
