/*
 * Sequential 8-byte-packed record that repeats SCOL_PATRES's two leading ints, adds a segment
 * number, and mixes ints, doubles and two nested-typed fields.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("6F1209A1-937F-49A1-B7FB-E900F1DE764F")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SCOL_TRANSRES
	{
		public int lColumnID;

		public int lPatternDsnID;

		public int lShearError;

		public int lSegNumber;

		public int lCombo;

		public int lPattern;

		public int bShearBarControlDirMaj;

		/// <summary>
		/// The sizes and alignments of EDA_SEG_SET_INFO and EDA_REIN_PLACE_SET decide where
		/// dShearReqCapMaj begins, so a change to either type moves every later field.
		/// </summary>
		public EDA_SEG_SET_INFO SegSetInfo;

		public EDA_REIN_PLACE_SET ReinPlaceSet;

		public double dShearReqCapMaj;

		public double dShearStlCapMaj;

		public double dShearConcCapMaj;

		public double dShearReqCapMin;

		public double dShearStlCapMin;

		public double dShearConcCapMin;

		public double dShearPhiReducFactor;

		public double dForRent1;

		public double dForRent2;

		public double dForRent3;

		public double dForRent4;

		public int eTransBarType;

		public int lForRent2;

		public int lForRent3;

		public int lForRent4;
	}
}
