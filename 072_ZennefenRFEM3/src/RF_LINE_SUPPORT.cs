/*
 * Declares a line support record with a BSTR line list, a reference system and a rotation angle.
 * It also holds an RF_WALL next to a 16-bit isWall value, six float components, and three
 * RF_NL_TYPE values for uX, uY and uZ.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE_SUPPORT
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strLineList;
		public RF_REFERENCE_SYSTEM refSystem;
		public float fRotationAngle;
		public short isWall;
		public RF_WALL wall;
		public float fuX;
		public float fuY;
		public float fuZ;
		public float fPhiX;
		public float fPhiY;
		public float fPhiZ;
		public RF_NL_TYPE nluX;
		public RF_NL_TYPE nluY;
		public RF_NL_TYPE nluZ;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
