/*
 * Eight ints fill offsets 0 to 31, so under Pack=8 the two doubles fall at 32 and 40, giving 48
 * bytes with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("FD2633CF-6C2C-4E61-8683-D0ACEB5DBAAE")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SCOL_RES
	{
		public int lColumnID;

		public int eResultState;

		public int eUserSpecState;

		public int lNumPatterns;

		public int eCode;

		public int lForRent2;

		public int lForRent3;

		public int lForRent4;

		public double dConcElasticMod;

		public double dForRent2;
	}
}
