/*
 * A leading int padded to 8 bytes, then sixteen doubles, gives 136 bytes. The struct is blittable,
 * and its field count differs from SForce, so the two layouts are not interchangeable.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("6AD4C993-7865-423F-BAEC-0D1AEE8CEE51")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SLoad
	{
		public int lLoadCaseID;

		public double dP;

		public double dVx;

		public double dVy;

		public double dMx;

		public double dMy;

		public double dMz;

		public double dForRent1;

		public double dForRent2;

		public double dForRent3;

		public double dForRent4;

		public double dForRent5;

		public double dForRent6;

		public double dForRent7;

		public double dForRent8;

		public double dForRent9;

		public double dForRent10;
	}
}
