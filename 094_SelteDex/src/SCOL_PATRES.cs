/*
 * Holds one result record as a sequential struct with 8-byte packing, built only from ints,
 * doubles and enum fields. That makes it blittable, so the marshaler can copy or pin it without
 * converting any member. Each field's offset depends on every field declared before it, and the
 * ForRent slots hold space in that layout. Adding, removing or reordering a member, or changing an
 * enum's underlying type, shifts every later offset and breaks the native counterpart.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("FE5F17F9-71EE-4EAB-B65E-F456464D3D66")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SCOL_PATRES
	{
		/// <summary>
		/// The same two leading ints also open SCOL_PATRES_BSTR, SCOL_TRANSRES and
		/// SCOL_TRANSRES_BSTR.
		/// </summary>
		public int lColumnID;

		public int lPatternDsnID;

		public double dBarSpacingMaj;

		public double dBarSpacingMin;

		public double dForRent1;

		public double dForRent2;

		/// <summary>
		/// The two ints at offsets 0 and 4 and four doubles spanning 8 to 39 put this int at 40,
		/// lForRent1 at 44 and lForRent2 at 48. dCapRatioMax needs 8-byte alignment, so 4 padding
		/// bytes follow and it lands at 56.
		/// </summary>
		public int lBarSpacingError;

		public int lForRent1;

		public int lForRent2;

		public double dCapRatioMax;

		public double dCapRatioMnMaj;

		public double dCapRatioMnMin;

		public double dCapRatioPhiDsn;

		public double dCapRatioPhiPn;

		public double dForRent3;

		public double dForRent4;

		public int lCapRatioComboID;

		public int lCapRatioPatternID;

		public int lCapRatioError;

		public int lForRent3;

		public int lForRent4;

		/// <summary>
		/// The width of this field comes from EDA_COL_COMBO_LOC's underlying type, and so does the
		/// padding before dReinRatio. That enum's declaration is therefore part of this struct's
		/// layout.
		/// </summary>
		public EDA_COL_COMBO_LOC eCapRatioComboLoc;

		public double dReinRatio;

		public double dReinRatioMax;

		public double dReinRatioMin;

		public double dForRent5;

		public double dForRent6;

		public int lReinRatioMaxComboID;

		public int lReinRatioMaxPatternID;

		public int lReinRatioMaxError;

		public int lReinRatioMinComboID;

		public int lReinRatioMinPatternID;

		public int lReinRatioMinError;

		public int lForRent5;

		public int lForRent6;

		public double dCapRatioReqAxial;

		public double dCapRatioReqMMajorTop;

		public double dCapRatioReqMMajorBot;

		public double dCapRatioReqMMinorTop;

		public double dCapRatioReqMMinorBot;

		public double dForRent7;

		public double dForRent8;

		public double dMaxTensionStressRatio;

		public double dForRent9;

		public double dForRent10;

		public int lNumShearSegments;

		public int lBarPatternID;

		public int lShearLegsParalellMaj;

		public int lShearLegsParalellMin;

		public int lSurfaceID;

		/// <summary>
		/// As with eCapRatioComboLoc, the size of EDA_CONC_CODE's underlying type decides where
		/// dClearCover falls.
		/// </summary>
		public EDA_CONC_CODE eDsnCode;

		public double dClearCover;

		public double dTorsionReqCap;

		public double dTorsionPrvCap;

		public double dTorsionPhi;

		public int lTorsionComboID;

		public int lTorsionPatternID;

		public int lTorsionError;

		public int lForRent10;

		/// <summary>
		/// Though prefixed e, these and the later b-prefixed fields are plain int. Each is exactly
		/// four bytes, and its value is stored raw with no enum type check.
		/// </summary>
		public int eSlenderClass_Major;

		public int eSlenderClass_Minor;

		public int lSlenderness_klrError;

		public int lSlenderness_PuPcError;

		public int lSlenderness_MomLimitError;

		public int bAmplifyMoments_Major;

		public int bAmplifyMoments_Minor;

		public double dKlr_Major;

		public double dKlr_Minor;

		public double dKForDelta_ns;

		public double dCm_Major;

		public double dCm_Minor;

		public double dLamdaNS_Major;

		public double dLamdaNS_Minor;

		public double dLamdaS_Major;

		public double dLamdaS_Minor;

		public double dBetad_Major;

		public double dBetad_Minor;

		public double dIg_Major;

		public double dIg_Minor;

		public double dPc_Major;

		public double dPc_Minor;

		public double dPu_Major;

		public double dPu_Minor;

		public double dForRent13;

		public double dForRent14;

		public double dForRent15;

		public double dForRent16;

		public int lComboID_Major;

		public int lComboID_Minor;

		public int lForRent13;

		public int lForRent14;

		public int lForRent15;

		public int lForRent16;

		public int lForRent17;

		public int lForRent18;

		public int lForRent19;

		public int lForRent20;

		public double dSPMnTopMaj_Max;

		public double dSPMnTopMin_Max;

		public double dSPMnBottomMaj_Max;

		public double dSPMnBottomMin_Max;

		public double dSPMprTopMaj_Max;

		public double dSPMprTopMin_Max;

		public double dSPMprBottomMaj_Max;

		public double dSPMprBottomMin_Max;

		public double dSPVSeismicMaj;

		public double dSPVSeismicMin;

		public double dSPBMprTopMajorCWDir;

		public double dSPBMprTopMajorCCWDir;

		public double dSPBMprTopMinorCWDir;

		public double dSPBMprTopMinorCCWDir;

		public double dSPBMprBotMajorCWDir;

		public double dSPBMprBotMajorCCWDir;

		public double dSPBMprBotMinorCWDir;

		public double dSPBMprBotMinorCCWDir;

		public double dSPBMnTopMajorCWDir;

		public double dSPBMnTopMajorCCWDir;

		public double dSPBMnTopMinorCWDir;

		public double dSPBMnTopMinorCCWDir;

		public double dSPBMnBotMajorCWDir;

		public double dSPBMnBotMajorCCWDir;

		public double dSPBMnBotMinorCWDir;

		public double dSPBMnBotMinorCCWDir;

		public double dSPMnTopMaj_Min;

		public double dSPMnTopMin_Min;

		public double dSPMnBottomMaj_Min;

		public double dSPMnBottomMin_Min;

		public double dSPMprTopMaj_Min;

		public double dSPMprTopMin_Min;

		public double dSPMprBottomMaj_Min;

		public double dSPMprBottomMin_Min;

		public double dSPForRent9;

		public double dSPForRent10;

		public int lSPForRent1;

		public int lSPForRent2;

		public int lSPForRent3;

		public int lSPForRent4;

		public int lSPForRent5;

		public int lSPForRent6;

		public int lSPForRent7;

		public int lSPForRent8;

		public int lSPForRent9;

		public int lSPForRent10;

		public int bSPForRent1;

		public int bSPForRent2;

		public int bSPForRent3;

		public int bSPForRent4;

		public int bSPForRent5;

		public int bSPForRent6;

		/// <summary>
		/// The field is named EFRAMETYPE, but its type is ECONC_FRAME_TYPE, not the EFRAMETYPE type
		/// used in SLoadCaseInfo. Copying between the two needs an explicit cast.
		/// </summary>
		public ECONC_FRAME_TYPE EFRAMETYPE;

		public int lSPSurfaceID;

		public double dSPBeamCapMinMajor;

		public double dSPBeamCapMinMinor;

		public double dSPMnColAboveMaj_Min;

		public double dSPMnColAboveMin_Min;

		public double dSPMprColAboveMaj_Min;

		public double dSPMprColAboveMin_Min;

		public double dSPMnColAboveMaj_Max;

		public double dSPMnColAboveMin_Max;

		public double dSPMprColAboveMaj_Max;

		public double dSPMprColAboveMin_Max;

		public double dSPShearMajColAbove;

		public double dSPShearMinColAbove;

		/// <summary>
		/// These final ints share their names with the last two strings of SCOL_PATRES_BSTR. Pack=8
		/// rounds this struct's total size up to a multiple of 8.
		/// </summary>
		public int lErrorColumnVBeamMajor;

		public int lErrorColumnVBeamMinor;
	}
}
