/*
 * Holds a numbered refinement entry: an object list string, the refinement kind, a division count,
 * four float sizes, and comment and ID strings.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	public enum RF_REFINEMENT_TYPE
	{
		RT_NODE_CIRCULAR,
		RT_NODE_RECTANGULAR,
		RT_LINE_LENGTH,
		RT_LINE_DIVISION,
		RT_SURFACE,
		RT_SOLID
	}

	/// <summary>
	/// Under Pack = 8 in a 64-bit process the three BStr pointers land at offsets 8, 40 and 48, for
	/// 56 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_REFINEMENT
	{
		public int					iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string				strObjectList;
		public RF_REFINEMENT_TYPE	type;
		public int					iDivision;				
		public float				fLength;					
		public float				fRadius;					
		public float				fLengthI;				
		public float				fLengthO;				
		[MarshalAs(UnmanagedType.BStr)]
		public string				strComment;				
		[MarshalAs(UnmanagedType.BStr)]
		public string				ID;						
	};
}
