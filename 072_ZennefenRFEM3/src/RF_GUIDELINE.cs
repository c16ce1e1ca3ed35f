/*
 * Declares a guideline record with a work-plane type, a guideline type and four float parameters.
 * It also defines the int-backed guideline type enum, numbered 0 to 4.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_GUIDELINE
	{
		public int iNo;
		public RF_WORK_PLANE_TYPE typeWorkPlane;
		public RF_GUIDELINE_TYPE typeGuideline;
		public float fParameterX1;
		public float fParameterX2;
		public float fParameterY1;
		public float fParameterY2;
		[MarshalAs(UnmanagedType.BStr)]
		public string strDescription;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	public enum RF_GUIDELINE_TYPE : int
	{
		GLT_PARALLEL_X = 0,
		GLT_PARALLEL_Y = 1,
		GLT_BIAS_2POINTS = 2,
		GLT_BIAS_ANGLE_POINT = 3,
		GLT_POLAR = 4,
	};
}
