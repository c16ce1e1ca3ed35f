/*
 * A stress-strain diagram with an ALS setting and a Double array for each of a positive and a
 * negative zone, a short symmetry switch and a comment. When zero-initialized, both ALS values are
 * SSD_ALS_UNKNOWN and both arrays are null.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	public enum RF_STRESS_STRAIN_DIAGRAM_ALS
	{
		SSD_ALS_UNKNOWN = 0,
		SSD_ALS_TEARING = 1,
		SSD_ALS_YIELDING = 2,
		SSD_ALS_CONTINUOUS = 3,
		SSD_ALS_STOP = 4,
	};

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_STRESS_STRAIN_DIAGRAM
	{
		public RF_STRESS_STRAIN_DIAGRAM_ALS positiveALS;
		public Double[] arrPositiveZone;
		public Int16 bSymmetrical;
		public RF_STRESS_STRAIN_DIAGRAM_ALS negativeALS;
		public Double[] arrNegativeZone;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
	};
}
