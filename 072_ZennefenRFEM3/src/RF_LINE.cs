/*
 * Declares a line record with its RF_LINE_TYPE and a BSTR node list with a separate node count. It
 * also stores length, trajectory line number and rotation, and an on-surface number.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE
	{
		public int iNo;
		public RF_LINE_TYPE type;
		[MarshalAs(UnmanagedType.BStr)]
		public string strNodeList;
		public int iNodeCount;
		public double length;
		public int iTrajectoryLineNo;
		public double fTrajectoryRotation;
		public int iOnSurfaceNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
