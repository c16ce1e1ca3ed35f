/*
 * Defines four int-backed load distribution kinds and a parameter struct named after each:
 * concentrated, trapezoidal, uniform and varying.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	public enum RF_LOAD_DISTRIBUTION : int
	{
		LD_CONCENTRATED = 0,
		LD_UNIFORM = 1,
		LD_TRAPEZ = 2,
		LD_VARYING = 3,
	};

	/// <summary>
	/// Pack 4 pads after the short, so fP1 sits at 4 and fA at 8, for 12 bytes in all. The
	/// trapezoid struct below needs no padding, because its two shorts fill bytes 0 to 3 and its
	/// four floats fill 4 to 19.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_LOAD_DISTRIBUTION_CONCENTRATED
	{
		public short bRelative;
		public float fP1; // in C#, [N] or [Nm]
		public float fA; // in C#, [m]
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_LOAD_DISTRIBUTION_TRAPEZ
	{
		public short bRelative;
		public short bTotalLength;
		public float fP1; // [N/m]
		public float fP2; // [N/m]
		public float fA;  // [m]
		public float fB;  // [m]
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_LOAD_DISTRIBUTION_UNIFORM
	{
		public float fP1; // [N/m] or [Nm/m]
	};

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_DISTRIBUTION_VARYING
	{
		public short bRelative;
		public double[] arrVaryingLoad;
	};
}
