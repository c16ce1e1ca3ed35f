/*
 * The leading int is followed by 4 padding bytes, so the thirteen doubles start at offset 8, for
 * 112 bytes in all. The struct is blittable.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("E67EDD41-F3EE-4659-9799-EA4DC4160204")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SForce
	{
		public int lAnalysisCaseID;

		public double dVz_Axial;

		public double dVx_maj;

		public double dVy_min;

		public double dMx_maj;

		public double dMy_min;

		public double dMz_Torsion;

		public double dLocation;

		public double dForRent2;

		public double dForRent3;

		public double dForRent4;

		public double dForRent5;

		public double dForRent6;

		public double dForRent7;
	}
}
