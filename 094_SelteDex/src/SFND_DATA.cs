/*
 * Sequential 8-byte-packed record of ints, doubles and one enum, which makes it blittable.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("399E694F-3AB6-4857-9A77-9514E7F93820")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SFND_DATA
	{
		public int lLabel;

		/// <summary>
		/// With a four-byte enum, lLabel and eMaterial fill offsets 0 to 7 and dX1 starts at 8. A
		/// wider underlying type for EMATERIALTYPES would add padding and shift every double.
		/// </summary>
		public EMATERIALTYPES eMaterial;

		public double dX1;

		public double dY1;

		public double dX2;

		public double dY2;

		public double dZ;

		public double dLeft;

		public double dRight;

		public double dTop;

		public double dBottom;

		public double dLength;

		public double dThick;

		public double dAngle;

		public int bUserDefined;

		public int bDesignDimensions;

		public int lForRent1;

		public int lForRent2;

		public int lForRent3;

		public double dForRent1;

		public double dForRent2;

		public double dForRent3;

		public double dForRent4;

		public double dForRent5;

		public int bForRent1;

		public int bForRent2;

		public int bForRent3;
	}
}
