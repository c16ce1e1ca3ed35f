/*
 * Internal opaque 8-byte native type in NativeRuntime, with no members usable from managed code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeRuntime
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
		private long data;
	}
}
