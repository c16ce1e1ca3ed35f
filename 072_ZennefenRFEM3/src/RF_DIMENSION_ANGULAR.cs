/*
 * Declares an angular dimension record and the two enums for its placement and for the kind of
 * objects it covers. Both enums are int-backed, so each enum field marshals as four bytes.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_DIMENSION_ANGULAR
	{
		public int iNo;
		public RF_DIMENSION_ANGULAR_PLACE place;
		/// <summary>
		/// The reference object and the dimensioned objects share one enum type but are stored as
		/// separate fields.
		/// </summary>
		public RF_DIMENSION_ANGULAR_OBJECTS_TYPE typeReferenceObject;
		public RF_DIMENSION_ANGULAR_OBJECTS_TYPE typeObjects;
		[MarshalAs(UnmanagedType.BStr)]
		public string strObjectsList;
		public double rOffset;
		public double[] arrAngles;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSymbol;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	public enum RF_DIMENSION_ANGULAR_PLACE : int
	{
		PLACE_UNKNOWN = 0,
		PLACE_POSITIVE = 1,
		PLACE_NEGATIVE = 2,
		PLACE_LEFT = 3,
		PLACE_RIGHT = 4,
	};

	public enum RF_DIMENSION_ANGULAR_OBJECTS_TYPE : int
	{
		AOT_UNKNOWN = 0,
		AOT_NODE = 1,
		AOT_LINE = 2,
		AOT_MEMBER = 3,
		AOT_SURFACE = 4,
	};
}
