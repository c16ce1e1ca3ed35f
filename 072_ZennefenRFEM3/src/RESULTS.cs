/*
 * Defines the fixed-layout result records exchanged with native code and the enums that label
 * them. Most records hold an object number, a value kind and a fixed-length float array. Most
 * arrays have a zero-based *_TYPE enum of the same size that names their slots, so casting a
 * member to int gives its index. Records with iLineNo or iMemberNo add a flag and a position x,
 * while surface and solid records add an IPOINT location. Records that contain a BStr use Pack =
 * 8, and the rest use Pack = 4.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	/// <summary>
	/// VT_VALUE is 0, VT_MAX 1 and VT_MIN 2, so a zero-filled record reports a plain value.
	/// </summary>
	public enum RF_RESULTS_VALUES_TYPE
	{
		VT_VALUE,
		VT_MAX,
		VT_MIN
	};

	/// <summary>
	/// Numbered 0 to 12: MVT_VALUE is 0 and each max/min pair follows, so maxima are odd and minima
	/// even; MVT_MIN_AROUND_Y, for example, is 10.
	/// </summary>
	public enum RF_RESULTS_VALUES_EXTREME_TYPE
	{
		MVT_VALUE,

		MVT_MAX_ALONG_X,
		MVT_MIN_ALONG_X,

		MVT_MAX_ALONG_Y,
		MVT_MIN_ALONG_Y,

		MVT_MAX_ALONG_Z,
		MVT_MIN_ALONG_Z,

		MVT_MAX_AROUND_X,
		MVT_MIN_AROUND_X,

		MVT_MAX_AROUND_Y,
		MVT_MIN_AROUND_Y,

		MVT_MAX_AROUND_Z,
		MVT_MIN_AROUND_Z
	};

	/// <summary>
	/// FLAG_VALUE to FLAG_RIGHT are 0 to 2, and FLAG_GRAPHIC and FLAG_NUMERIC are 3 and 4;
	/// numbering carries on across the blank line.
	/// </summary>
	public enum RF_RESULTS_FLAG
	{
		FLAG_VALUE,
		FLAG_LEFT,
		FLAG_RIGHT,

		FLAG_GRAPHIC,
		FLAG_NUMERIC
	};

	/// <summary>
	/// Seven members, 0 to 6, one per slot of the seven-float arrays of the ND records; e.g.
	/// values[(int)RF_RESULTS_ND_TYPE.ND_UZ] is values[3].
	/// </summary>
	public enum RF_RESULTS_ND_TYPE
	{
		ND_U = 0,
		ND_UX,
		ND_UY,
		ND_UZ,
		ND_PHIX,
		ND_PHIY,
		ND_PHIZ
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_ND
	{
		public int								iNodeNo;
		public RF_RESULTS_VALUES_TYPE			type;
		/// <summary>
		/// ByValArray embeds exactly seven floats inline, and an array of another length fails to
		/// marshal.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
		public float[]							values;
	};

	/// <summary>
	/// Two inline seven-float arrays back to back: max takes bytes 0 to 27 and min bytes 28 to 55.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_ND_EXTREME
	{
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
		public float[] max;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
		public float[] min;
	};

	/// <summary>
	/// MAX_DISPLACEMENT_X = 0 to MAX_ROTATION_Z = 6 match the seven slots of RF_RESULTS_MAX.values.
	/// </summary>
	public enum RF_RESULTS_MAX_TYPE
	{
		MAX_DISPLACEMENT_X = 0,
		MAX_DISPLACEMENT_Y,
		MAX_DISPLACEMENT_Z,
		MAX_VECTOR,
		MAX_ROTATION_X,
		MAX_ROTATION_Y,
		MAX_ROTATION_Z,
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_MAX
	{
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
		public float[] values;
	};

	/// <summary>
	/// Explicit values 0 to 5, one per slot of the six-float array in RF_RESULTS_LSF.
	/// </summary>
	public enum RF_RESULTS_LSF_TYPE
	{
		LSF_PX = 0,
		LSF_PY = 1,
		LSF_PZ = 2,
		LSF_MX = 3,
		LSF_MY = 4,
		LSF_MZ = 5
	};

	/// <summary>
	/// Offsets under Pack = 4: iLineNo 0, flag 4, type 8, x 12, and values 16 to 39, for 40 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_LSF
	{
		public int iLineNo;
		public RF_RESULTS_FLAG flag;
		public RF_RESULTS_VALUES_TYPE type;
		public float x;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[] values;
	};

	/// <summary>
	/// Two inline three-float arrays, 24 bytes, with no *_TYPE enum naming their slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_LSF_SUMMARY
	{
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public float[] fSupports;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public float[] fLoads;
	};

	/// <summary>
	/// Same layout as RF_RESULTS_LSF with iMemberNo first, and RF_RESULTS_MD_TYPE names the six
	/// slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_MD
	{
		public int iMemberNo;
		public RF_RESULTS_FLAG flag;
		public RF_RESULTS_VALUES_TYPE type;
		public float x;		
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[] values;
	};

	/// <summary>
	/// Differs from RF_RESULTS_MD only in that type takes an extreme kind; both enums are four-byte
	/// ints, so the layout is unchanged.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_MD_EXTREME
	{
		public int iMemberNo;
		public RF_RESULTS_FLAG flag;
		public RF_RESULTS_VALUES_EXTREME_TYPE type;
		public float x;		
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[] values;
	};

	public enum RF_RESULTS_MD_TYPE
	{
		MD_UX = 0,
		MD_UY = 1,
		MD_UZ = 2,
		MD_PHIX = 3,
		MD_PHIY = 4,
		MD_PHIZ = 5
	};

	/// <summary>
	/// Explicit values 0 to 3 with CS_UNKNOWN at 0, so zero-filled data reads as unknown.
	/// </summary>
	public enum RF_RESULTS_MEMBER_CS
	{
		CS_UNKNOWN = 0,
		CS_LOCAL_PRINCIPAL = 1,
		CS_GLOBAL = 2,
		CS_LOCAL_MEMBER = 3										
	};

	/// <summary>
	/// RF_RESULTS_MCF_TYPE names the six slots, and the _EXTREME variant below swaps in the extreme
	/// kind with the same 40-byte layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_MCF
	{
		public int							iMemberNo;
		public RF_RESULTS_FLAG				flag;
		public RF_RESULTS_VALUES_TYPE		type;
		public float						x;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[]						values;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_MCF_EXTREME
	{
		public int							iMemberNo;
		public RF_RESULTS_FLAG				flag;
		public RF_RESULTS_VALUES_EXTREME_TYPE type;
		public float						x;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[]						values;
	};

	public enum RF_RESULTS_MCF_TYPE
	{
		MCF_PX = 0,
		MCF_PY = 1,
		MCF_PZ = 2,
		MCF_MX = 3,
		MCF_MY = 4,
		MCF_MZ = 5
	};

	/// <summary>
	/// In a 64-bit process the trailing BStr pointer sits at offset 40, right after 40 bytes of
	/// numbers, for 48 bytes; RF_RESULTS_MIF_TYPE names the slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_RESULTS_MIF
	{
		public int							iMemberNo;
		public RF_RESULTS_FLAG				flag;
		public RF_RESULTS_VALUES_EXTREME_TYPE type;
		public float						x;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[]						values;
		[MarshalAs(UnmanagedType.BStr)]
		public string strCorrespondingLC;
	};

	public enum RF_RESULTS_MIF_TYPE
	{
		MIF_N = 0,
		MIF_Vy = 1,
		MIF_Vz = 2,
		MIF_MT = 3,
		MIF_My = 4,
		MIF_Mz = 5
	};

	/// <summary>
	/// Like RF_RESULTS_MIF with iSetNo prepended; the extra int shifts later fields by four, so in
	/// a 64-bit process the string moves to offset 48.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_RESULTS_SMIF
	{
		public int							iSetNo;
		public int							iMemberNo;
		public RF_RESULTS_FLAG				flag;
		public RF_RESULTS_VALUES_EXTREME_TYPE type;
		public float						x;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[]						values;
		[MarshalAs(UnmanagedType.BStr)]
		public string						strCorrespondingLC;
	};

	/// <summary>
	/// Same shape as RF_RESULTS_SMIF with iCrScNo in place of iSetNo.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_RESULTS_CRSCIF
	{
		public int							iCrScNo;
		public int							iMemberNo;
		public RF_RESULTS_FLAG				flag;
		public RF_RESULTS_VALUES_EXTREME_TYPE type;
		public float						x;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[]						values;
		[MarshalAs(UnmanagedType.BStr)]
		public string						strCorrespondingLC;
	};	
	
	public enum RF_RESULTS_NSF_TYPE
	{
		NSF_PX = 0,
		NSF_PY = 1,
		NSF_PZ = 2,
		NSF_MX = 3,
		NSF_MY = 4,
		NSF_MZ = 5
	};

	/// <summary>
	/// Has no flag or x: iNodeNo is at 0, type at 4 and values at 8 to 31, with the BStr at offset
	/// 32 in a 64-bit process.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_RESULTS_NSF
	{
		public int iNodeNo;
		public RF_RESULTS_VALUES_TYPE type;		
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[]						values;
		[MarshalAs(UnmanagedType.BStr)]
		public string						strCorrespondingLC;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_NSF_SUMMARY
	{
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public float[] fSupports;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public float[] fLoads;
	};

	/// <summary>
	/// Where values starts depends on IPOINT's layout; its 24 slots match the 24 members of
	/// RF_RESULTS_SF_TYPE, 0 to 23.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_SF
	{
		public int iSurfaceNo;
		public RF_RESULTS_VALUES_TYPE type;
		public IPOINT location;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=24)]
		public float[] values;
	};


	public enum RF_RESULTS_SF_TYPE
	{
		SF_MX = 0,
		SF_MY = 1,
		SF_MXY = 2,
		SF_VX = 3,
		SF_VY = 4,
		SF_NX = 5,
		SF_NY = 6,
		SF_NXY = 7,
		SF_M1 = 8,
		SF_M2 = 9,
		SF_ALPHAB = 10,
		SF_TMAXB = 11,
		SF_QMAXB = 12,
		SF_BETAB = 13,
		SF_N1 = 14,
		SF_N2 = 15,
		SF_ALPHAM = 16,
		SF_QMAXM = 17,
		SF_MXD_P = 18,
		SF_MYD_P = 19,
		SF_MXD_M = 20,
		SF_MYD_M = 21,
		SF_NXD = 22,
		SF_NYD = 23
	};

	/// <summary>
	/// Three slots named by RF_RESULTS_SCS_TYPE, from SCS_TAUXZ = 0 to SCS_SIGMAZ = 2.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_SCS
	{
		public int iSurfaceNo;
		public RF_RESULTS_VALUES_TYPE type;
		public IPOINT location;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
		public float[] values;
	};

	public enum RF_RESULTS_SCS_TYPE
	{
		SCS_TAUXZ = 0,
		SCS_TAUYZ,
		SCS_SIGMAZ
	};

	/// <summary>
	/// 22 slots, one per member of RF_RESULTS_SS_TYPE, 0 to 21; e.g. SS_TAUMAX reads values[12].
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_SS
	{
		public int iSurfaceNo;
		public RF_RESULTS_VALUES_TYPE type;
		public IPOINT location;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=22)]
		public float[] values;
	};

	public enum RF_RESULTS_SS_TYPE
	{
		SS_SIGMAX_P = 0,
		SS_SIGMAY_P = 1,
		SS_SIGMAXY_P = 2,	
		SS_SIGMAX_M = 3,
		SS_SIGMAY_M = 4,
		SS_SIGMAXY_M = 5,								

		SS_SIGMA1_P = 6,
		SS_SIGMA2_P = 7,				
		SS_ALPHA_P = 8,

		SS_SIGMA1_M = 9,
		SS_SIGMA2_M = 10,
		SS_ALPHA_M = 11,

		SS_TAUMAX = 12,	

		SS_SIGMAEQV_P = 13,	// von Mises Stress
		SS_SIGMAEQV_M = 14,	// von Mises Stress
		SS_SIGMAEQVM = 15,	// von Mises Stress	

		SS_SIGMAXB = 16,
		SS_SIGMAYB = 17,
		SS_SIGMAXYB = 18,

		SS_SIGMAXM = 19,
		SS_SIGMAYM = 20,
		SS_SIGMAXYM = 21
	};

	/// <summary>
	/// Seven slots named by RF_RESULTS_SD_TYPE, from SD_U = 0 to SD_PHIZ = 6.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_SD
	{
		public int iSurfaceNo;
		public RF_RESULTS_VALUES_TYPE type;
		public IPOINT location;
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
		public float[] values;
	};

	public enum RF_RESULTS_SD_TYPE
	{
		SD_U = 0,
		SD_UX = 1,
		SD_UY = 2,
		SD_UZ = 3,
		SD_PHIX = 4,
		SD_PHIY = 5,
		SD_PHIZ = 6
	};

	/// <summary>
	/// iSolidNo comes before iSurfaceNo, and RF_RESULTS_DS_TYPE names the 11 slots, 0 to 10; e.g.
	/// DS_SIGMAEQ is values[10].
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_DS
	{
		public int iSolidNo;
		public int iSurfaceNo;
		public RF_RESULTS_VALUES_TYPE type;
		public IPOINT location;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
		public float[] values;
	};

	public enum RF_RESULTS_DS_TYPE
	{
		DS_SIGMAX = 0,
		DS_SIGMAY = 1,
		DS_SIGMAZ = 2,
		DS_TAUYZ = 3,
		DS_TAUZX = 4,
		DS_TAUXY = 5,
		DS_TAUMAX = 6,
		DS_SIGMA1 = 7,
		DS_SIGMA2 = 8,
		DS_SIGMA3 = 9,
		DS_SIGMAEQ = 10
	};

	/// <summary>
	/// Same header as RF_RESULTS_DS, with seven slots named by RF_RESULTS_DD_TYPE.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_DD
	{
		public int iSolidNo;
		public int iSurfaceNo;
		public RF_RESULTS_VALUES_TYPE type;
		public IPOINT location;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
		public float[] values;
	};

	public enum RF_RESULTS_DD_TYPE
	{
		DD_U = 0,
		DD_UX = 1,
		DD_UY = 2,
		DD_UZ = 3,
		DD_PHIX = 4,
		DD_PHIY = 5,
		DD_PHIZ = 6
	};

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_RESULTS_SUM
	{
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
		public float[] values;
	};

	/// <summary>
	/// Slots interleave per axis, LOAD at even indices and SR at odd ones, so X uses 0 and 1, Y 2
	/// and 3, and Z 4 and 5.
	/// </summary>
	public enum RF_RESULTS_SUM_TYPE
	{
		SUM_LOADX = 0,
		SUM_SRX = 1,
		SUM_LOADY = 2,
		SUM_SRY = 3,
		SUM_LOADZ = 4,
		SUM_SRZ = 5
	};
}
