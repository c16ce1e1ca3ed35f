/*
 * Declares an eccentricity record with a reference system and six float components, split into an
 * ei group and an ej group of X, Y and Z, plus BSTR strings.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ECCENTRICITY
	{
		public int iNo;
		public RF_REFERENCE_SYSTEM refSystem;
		public float feiX;
		public float feiY;
		public float feiZ;
		public float fejX;
		public float fejY;
		public float fejZ;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
