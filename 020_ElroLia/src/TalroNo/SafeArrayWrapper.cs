/*
 * Internal opaque native type of 16 bytes, twice the width of its single private long.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalroNo
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct SafeArrayWrapper
	{
		private long data;
	}
}
