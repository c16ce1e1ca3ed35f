using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElroLia
{
	/// <summary>
	/// Point3D, defined as a passive native object
	/// </summary>
	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct RPoint3d
	{
		/// <summary>
		/// One double covers only 8 of the 24 bytes; the rest comes from the explicit Size, which
		/// has room for three doubles.
		/// </summary>
		private double data;
	}
}
