/*
 * Internal native type held at 24 bytes by StructLayout, with nothing readable from managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	internal struct exception
	{
		private long data;
	}
}
