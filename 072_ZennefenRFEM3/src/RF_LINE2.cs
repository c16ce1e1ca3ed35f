/*
 * Declares the line record that RF_LINE_NURBS, RF_LINE_ONSURFACE, RF_LINE_PARABOLA and
 * RF_LINE_TRAJECTORY embed as their general part. It adds rotation data, a rotation plane and a
 * control-point array.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE2
	{
		public int iNo;
		public RF_LINE_TYPE type;
		[MarshalAs(UnmanagedType.BStr)]
		public string strNodeList;
		public int iNodeCount;
		public double rLength;
		public double rRotation;
		public int iRotationNodeNo;
		public PLANE_TYPE rotationPlane;
		public IPOINT[] arrControlPoints;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
