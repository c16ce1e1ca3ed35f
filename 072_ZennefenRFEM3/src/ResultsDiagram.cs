/*
 * Selects which result components a diagram shows, either for a member list or for a section
 * between two points, each with an RF_LOAD. Every component is an Int16 switch laid out in native
 * order, so inserting, removing or moving one shifts every later field the native side reads.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_RESULT_DIAGRAM
	{
		[MarshalAs(UnmanagedType.BStr)]
        public string strMembersList;
        public RF_LOAD load;
		/// <summary>
		/// The first seven switches follow the order of RF_RESULTS_ND_TYPE, and the next six follow
		/// RF_RESULTS_MIF_TYPE.
		/// </summary>
		public Int16 bShowU;
		public Int16 bShowUX;
		public Int16 bShowUY;
		public Int16 bShowUZ;
		public Int16 bShowPhiX;
		public Int16 bShowPhiY;
		public Int16 bShowPhiZ;
		public Int16 bShowN;
		public Int16 bShowVy;
		public Int16 bShowVz;
		public Int16 bShowMT;
		public Int16 bShowMy;
		public Int16 bShowMz;
		public Int16 bShowMaxCombi;
		public Int16 bShowMinCombi;
	};

	[StructLayout(LayoutKind.Sequential,Pack=4)]
	public struct RF_RESULT_DIAGRAM_SECTION
	{
		public IPOINT	ptStart;
		public IPOINT	ptEnd;
		public RF_LOAD	load;
		/// <summary>
		/// After the seven deformation switches, bShowMX to bShowNYD follow the 24 members of
		/// RF_RESULTS_SF_TYPE, and bShowSigmaX_P to bShowSigmaXYM follow the 22 of
		/// RF_RESULTS_SS_TYPE; there are 60 switches in all, 120 bytes.
		/// </summary>
		public Int16	bShowU;
		public Int16	bShowUX;
		public Int16	bShowUY;
		public Int16	bShowUZ;
		public Int16	bShowPhiX;
		public Int16	bShowPhiY;
		public Int16	bShowPhiZ;
		public Int16	bShowMX;
		public Int16	bShowMy;
		public Int16	bShowMXY;
		public Int16	bShowVX;
		public Int16	bShowVy;
		public Int16	bShowNX;
		public Int16	bShowNY;
		public Int16	bShowNXY;
		public Int16	bShowM1;
		public Int16	bShowM2;
		public Int16	bShowAlphaB;
		public Int16	bShowTMaxB;
		public Int16	bShowQMaxB;
		public Int16	bShowBetaB;
		public Int16	bShowN1;
		public Int16	bShowN2;
		public Int16	bShowAlphaM;
		public Int16	bShowQMaxM;
		public Int16	bShowMXD_P;
		public Int16	bShowMYD_P;
		public Int16	bShowMXD_M;
		public Int16	bShowMYD_M;
		public Int16	bShowNXD;
		public Int16	bShowNYD;
		public Int16	bShowSigmaX_P;
		public Int16	bShowSigmaY_P;
		public Int16	bShowSigmaXY_P;
		public Int16	bShowSigmaX_M;
		public Int16	bShowSigmaY_M;
		public Int16	bShowSigmaXY_M;
		public Int16	bShowSigma1_P;
		public Int16	bShowSigma2_P;
		public Int16	bShowAlpha_P;
		public Int16	bShowSigma1_M;
		public Int16	bShowSigma2_M;
		public Int16	bShowAlpha_M;
		public Int16	bShowTauMax;
		public Int16	bShowSigmaEqv_P;
		public Int16	bShowSigmaEqv_M;
		public Int16	bShowSigmaEqvM;
		public Int16	bShowSigmaXB;
		public Int16	bShowSigmaYB;
		public Int16	bShowSigmaXYB;
		public Int16	bShowSigmaXM;
		public Int16	bShowSigmaYM;
		public Int16	bShowSigmaXYM;
		public Int16	bShowTauX;
		public Int16	bShowTauY;
		public Int16	bShowSigmaZ;
		public Int16	bShowTauXZ;
		public Int16	bShowTauYZ;
		public Int16	bShowMaxCombi;
		public Int16	bShowMinCombi;
	};
}
