/*
 * Sequential 8-byte-packed record that mixes BSTR strings with ints and doubles, so the marshaler
 * converts it field by field rather than copying it.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("A6909F6E-29D3-4E07-A29D-1B5FE3AD669D")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SDeckProp
	{
		/// <summary>
		/// Because this field is a pointer-sized BSTR, every later offset differs between 32-bit
		/// and 64-bit processes, and the ints after it begin at 4 or 8.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string bstrDeckLabel;

		public int lDeckType;

		public int lUniqueID;

		public int lCounter;

		public double dNominalRibHeight;

		public double dRibSpacing;

		public double dAvgConcRibWidth;

		public double dAreaOfConcInRibPerUnitLength;

		public double dDistBotDeckToConcCentroid;

		public double dConcThickAboveFlute;

		public double dStudLength;

		public double dUnitWeight;

		public double dConcStressCap;

		public double dStudStressCapacity;

		public double dStudDiameter;

		public int bShoredConstruction;

		public int lFibreType;

		public int lProfileType;

		public int lForRent3;

		public int lForRent4;

		public double dSelfWeight;

		public double dAngle;

		public double dForRent2;

		public double dForRent3;

		public double dForRent4;

		/// <summary>
		/// nFibreType and lFibreType are separate four-byte slots, and nothing in this struct keeps
		/// them in step.
		/// </summary>
		public int nFibreType;

		public int bApplyStiffnesModFactor;

		public int bForRent2;

		public int bForRent3;

		public int bForRent4;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent0;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent1;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent2;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent3;

		public double dF11;

		public double dF22;

		public double dF12;

		public double dM11;

		public double dM22;

		public double dM12;

		public double dForRent1;

		/// <summary>
		/// The trailing underscores keep these names distinct from the earlier dForRent2 to
		/// dForRent4 and lForRent3 and lForRent4, because C# rejects duplicate field names.
		/// </summary>
		public double dForRent2_;

		public double dForRent3_;

		public double dForRent4_;

		public double dForRent5;

		public int lForRent1;

		public int lForRent2;

		public int lForRent3_;

		public int lForRent4_;

		public int lForRent5;
	}
}
