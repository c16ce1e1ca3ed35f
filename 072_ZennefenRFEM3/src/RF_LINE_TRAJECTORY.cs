/*
 * Pairs an embedded RF_LINE2 with a trajectory line number and a double rotation.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE_TRAJECTORY
	{
		public RF_LINE2 general;
		public int iTrajectoryLineNo;
		public double rTrajectoryRotation;
	};
}
