/*
 * Sorts calculation types into result groups (short-term, long-term, stage, SLS, ULS and combined
 * ULS/SLS) and sorts reinforced-section model types into cracked or uncracked. IsResult sends each
 * filter to one private predicate, and each predicate is a fixed membership list. StageCalculation
 * is a shortcut to the stage predicate. The groups overlap: StressLimitationShort, for instance,
 * counts as short-term, SLS and combined. An unlisted value gives false in the predicates, while
 * IsCracked throws for any model type it does not list.
 */
using System;
using GALVENO.StructModel;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Analysis;
using PrideZa.BasicTypes;

namespace GALVENO.Results.Checks
{
	public static class CalculationTypeHelper
	{
		/// <summary>
		/// Gives the same answer as IsResult with the StageResults filter.
		/// </summary>
		public static bool StageCalculation(CalculationType calculationType)
		{
			return IsResultStage(calculationType);
		}


		/// <summary>
		/// Maps the filter to its predicate. A filter value without a case returns false instead of
		/// throwing, which excludes every type. Example: ULSCheck with FRPDebonding gives true,
		/// while ULSCheck with CrackWidthShort gives false.
		/// </summary>
		public static bool IsResult(CalculationType calculationType, CalculationTypeFilter calculationTypeFilter)
		{
			switch (calculationTypeFilter)
			{
				case CalculationTypeFilter.ShortermResult:
					return IsResultShorterm(calculationType);
				case CalculationTypeFilter.LongTermReults:
					return IsResultLongterm(calculationType);
				case CalculationTypeFilter.StageResults:
					return IsResultStage(calculationType);
				case CalculationTypeFilter.SLSCheck:
					return IsResultSLS(calculationType);
				case CalculationTypeFilter.ULSCheck:
					return IsResultULS(calculationType);
				case CalculationTypeFilter.ULSSLSCheck:
					return IsResultULSSLS(calculationType);
				default:
					return false;
			}
		}

		/// <summary>
		/// Cracked variants return true, and uncracked or linear-stress variants return false. Any
		/// model type not listed throws NotImplementedException, so a new member must be placed in
		/// one of the two groups.
		/// </summary>
		public static bool IsCracked(ReinfSectModelType reinfSectModelType)
		{
			switch (reinfSectModelType)
			{
				case ReinfSectModelType.SlsCheckCracked:

				case ReinfSectModelType.SlsCheckCrackedLong:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsCrackedShort:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsCrackedLong:

				case ReinfSectModelType.SLSStresLimitationsQuasiCrackedShort:

				case ReinfSectModelType.SLSStresLimitationsQuasisCrackedLong:

				case ReinfSectModelType.SlsCrackedPermanentShort:

				case ReinfSectModelType.SlsCrackedPermanentLong:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsCracked:

				// The Sup and Inf variants take the same answer as their base cracked check.
				case ReinfSectModelType.SLSStresLimitationsCharacteristicsCrackedSup:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsCrackedInf:

				case ReinfSectModelType.SLSStresLimitationsQuasiCracked:

				case ReinfSectModelType.SLSStresLimitationsQuasiCrackedSup:

				case ReinfSectModelType.SLSStresLimitationsQuasiCrackedInf:

				case ReinfSectModelType.SlsCheckCrackedSup:

				case ReinfSectModelType.SlsCheckCrackedInf:


					return true;

				case ReinfSectModelType.SlsCheckUnCracked:

				case ReinfSectModelType.SlsCheckUnCrackedLong:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsUnCrackedShort:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsUnCrackedLong:

				case ReinfSectModelType.SLSStresLimitationsQuasiUnCrackedShort:

				case ReinfSectModelType.SLSStresLimitationsQuasisUnCrackedLong:

				// Linear-stress variants count as uncracked.
				case ReinfSectModelType.LinearStresAllUnlimitedLong:

				case ReinfSectModelType.LinearStresAllUnlimitedShort:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsUnCracked:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsUnCrackedSup:

				case ReinfSectModelType.SLSStresLimitationsCharacteristicsUnCrackedInf:

				case ReinfSectModelType.SLSStresLimitationsQuasiUnCracked:

				case ReinfSectModelType.SLSStresLimitationsQuasiUnCrackedSup:

				case ReinfSectModelType.SLSStresLimitationsQuasiUnCrackedInf:

				case ReinfSectModelType.SlsCheckUnCrackedSup:

				case ReinfSectModelType.SlsCheckUnCrackedInf:


					return false;


				default:
					throw new NotImplementedException();
			}
		}



		/// <summary>
		/// Short-term types. CrackWidthPermanentShort is not in this list, though IsResultSLS
		/// accepts it.
		/// </summary>
		private static bool IsResultShorterm(CalculationType calculationType)
		{
			switch (calculationType)
			{
				case CalculationType.StressLimitationShort:
				case CalculationType.CrackWidthShort:
				case CalculationType.StiffnessShort:
				case CalculationType.LinearStressShort:
				case CalculationType.CrossSectionCharacteristicsShort:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// This list mirrors the short-term one with Long variants; the two lists share no member,
		/// so no type is both short- and long-term.
		/// </summary>
		private static bool IsResultLongterm(CalculationType calculationType)
		{
			switch (calculationType)
			{
				case CalculationType.StressLimitationLong:
				case CalculationType.CrackWidthLong:
				case CalculationType.StiffnessLong:
				case CalculationType.LinearStressLong:
				case CalculationType.CrossSectionCharacteristicsLong:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// StiffnessStageLong counts as a stage result here but is in no other group.
		/// </summary>
		private static bool IsResultStage(CalculationType calculationType)
		{
			switch (calculationType)
			{
				case CalculationType.StressLimitationStage:
				case CalculationType.CrackWidthStage:
				case CalculationType.StiffnessStage:
				case CalculationType.LinearStressStage:
				case CalculationType.CrossSectionCharacteristicsStage:
				case CalculationType.StiffnessStageLong:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// The ULS group covers ultimate strain for short, long and stage, plus debonding, tendon
		/// stress and the two linear-stress ultimate variants.
		/// </summary>
		private static bool IsResultULS(CalculationType calculationType)
		{
			if (calculationType == CalculationType.StrainULSShort ||
				calculationType == CalculationType.StrainULSLong ||
				calculationType == CalculationType.StrainULSStage ||
				calculationType == CalculationType.FRPDebonding ||
				calculationType == CalculationType.TendonStress ||

				calculationType == CalculationType.LinearStressUltimateLimitStateFC1p6 ||
				calculationType == CalculationType.LinearStressUltimateLimitStateFC1p8

				)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// The SLS group covers stress limitation, crack width and stiffness for short and long
		/// terms, plus the permanent crack-width types. Stage and linear-stress types are excluded.
		/// </summary>
		private static bool IsResultSLS(CalculationType calculationType)
		{
			if (calculationType == CalculationType.StressLimitationShort ||
				calculationType == CalculationType.CrackWidthShort ||
				calculationType == CalculationType.StiffnessShort ||

				calculationType == CalculationType.StressLimitationLong ||
				calculationType == CalculationType.CrackWidthLong ||
				calculationType == CalculationType.StiffnessLong ||

				calculationType == CalculationType.CrackWidthPermanentShort ||

				calculationType == CalculationType.CrackWidthPermanentLong

				)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// This is the broadest group: every SLS member, the ULS members except FRPDebonding and
		/// TendonStress, plus linear-stress, cross-section characteristics, the stage variants and
		/// the summary ULS, SLS, UlsSlsCharacteristics and FireResistance types.
		/// </summary>
		private static bool IsResultULSSLS(CalculationType calculationType)
		{
			// Example: FireResistance passes only this group, while TendonStress passes ULS but
			// not this one.
			if (calculationType == CalculationType.StrainULSShort ||
				calculationType == CalculationType.StrainULSLong ||
				calculationType == CalculationType.StrainULSStage ||

				calculationType == CalculationType.LinearStressShort ||
				calculationType == CalculationType.LinearStressLong ||
				calculationType == CalculationType.LinearStressStage ||
				calculationType == CalculationType.LinearStressUltimateLimitStateFC1p6 ||
				calculationType == CalculationType.LinearStressUltimateLimitStateFC1p8 ||
				calculationType == CalculationType.StressLimitationShort ||

				calculationType == CalculationType.StressLimitationLong ||

				calculationType == CalculationType.StressLimitationStage ||

				calculationType == CalculationType.StiffnessShort ||
				calculationType == CalculationType.StiffnessLong ||
				calculationType == CalculationType.StiffnessStage ||

				calculationType == CalculationType.CrackWidthShort ||
				calculationType == CalculationType.CrackWidthLong ||
				calculationType == CalculationType.CrackWidthPermanentShort ||
				calculationType == CalculationType.CrackWidthPermanentLong ||
				calculationType == CalculationType.CrackWidthStage ||

				calculationType == CalculationType.CrossSectionCharacteristicsShort ||
				calculationType == CalculationType.CrossSectionCharacteristicsLong ||
				calculationType == CalculationType.CrossSectionCharacteristicsStage ||

				calculationType == CalculationType.ULS ||
				calculationType == CalculationType.SLS ||
				calculationType == CalculationType.UlsSlsCharacteristics ||

				calculationType == CalculationType.FireResistance


				)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
