/*
 * Declares a release record that ties a line number and a surface number to a release side. It
 * holds six float values named N, Vy, Vz, MT, My and Mz.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE_RELEASE
	{
		public int iNo;
		public int iLineNo;
		public int iSurfaceNo;
		public RF_RELEASE_SIDE side;
		public float fN;
		public float fVy;
		public float fVz;
		public float fMT;
		public float fMy;
		public float fMz;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
