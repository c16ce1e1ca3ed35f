/*
 * Checks and evaluates one stressing procedure on the stressing bed, in which the tendon is loaded
 * by given initial stresses at its begin and end. CheckData rejects non-positive stresses and
 * negative relaxation settings. RelaxationOnly computes relaxation either over a time span or as a
 * fixed percentage. Relaxation then reuses that result from deltaSigmaFromRelaxation and turns the
 * long-term remainder into a strain. When Indication is B or BandA, the begin and end stresses are
 * swapped, so later code sees the end data first.
 */
using GALVENO.StructModel.Libraries.Prestress;

using System;

namespace GALVENO.Services.Prestress
{
	// Prestress force F=P(initial stress)
	internal class CalculationStressingProcedureType6 : CalculationStressingProcedureType
	{
		public CalculationStressingProcedureType6(
			ITendonCalculationData tendonCalcData,
			IPretensionedCalculationData pretensionedCalculationData,
			ILossesCalculationSetup calculationSetup)
				: base(tendonCalcData, pretensionedCalculationData, calculationSetup)
		{
		}

		public override bool CheckData(ITendonResult tendonResult)
		{
			// The begin stress is validated whenever Indication is not B, and the end stress
			// whenever it is not A, so BandA validates both.
			bool endDataNotSet = (TendonCalculationData.Indication != TendonIndication.B);
			bool bothDataSet = (TendonCalculationData.Indication != TendonIndication.A);

			// Base validation runs first, and a failure there returns before any error info from
			// this method is added.
			if (BaseCheckData() == false)
			{
				return false;
			}
			// Values within 0.001 of zero count as not positive, so a begin stress of 0.0005 is
			// rejected.
			if (endDataNotSet && TendonCalculationData.InitialStressBegin.IsLesserOrEqual(0, 0.001))
			{
				// Zatížení předpjatím na počátku musí být kladné.
				// A prestressing load at the beginning has to be positive.
				tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.PrestressingBeginPositive);
				return false;
			}
			if (bothDataSet && TendonCalculationData.InitialStressEnd.IsLesserOrEqual(0, 0.001))
			{
				// Zatížení předpjatím na konci musí být kladné.
				// A prestressing load at the end has to be positive.
				tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.PrestressingEndPositive);
				return false;
			}
			// The relaxation checks return false without adding error info: Time mode requires a
			// non-negative short-term duration, and any other mode requires a non-negative
			// percentage.
			if (GetStressingBedRelaxationCalcuation() == TypeOfRelaxationCalculation.Time)
			{
				if (GetStressingBedDurationOfShortTermRelaxation().IsLesser(0, 0.001))
				{
					return false;
				}
			}
			else
			{
				if (GetStressingBedPercentageOfRelaxation().IsLesser(0, 0.001))
				{
					return false;
				}
			}
			return true;
		}

		public override bool CalculationRelaxationOnlyAvailable()
		{
			return true;
		}

		/// <summary>
		/// Friction and relaxation losses come from the relaxation-only result in
		/// deltaSigmaFromRelaxation rather than from the separate arguments, so RelaxationOnly must
		/// have filled that object first.
		/// </summary>
		public override void Relaxation(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, double deltasigmaPreten, CalculatedDeltaSigma deltaSigmaFromRelaxation, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed, ref double epsilonRelaxationToBePassed)
		{
			double sigmaLocalLossSum = sigma + deltaSigmaFromRelaxation.SigmaFrictionLoss + deltasigmaAnchorageSet + deltaSigmaFromRelaxation.SigmaRelaxationLoss + deltasigmaPreten;
			double newSigmaRelaxationPassed = 0;

			// Delta sigma relaxation limitation
			sigmaLocalLossSum = RelaxationLoss.ModifySigma(sigmaLocalLossSum, deltaSigmaFromRelaxation.SigmaRelaxationPassed);
			// An infinite duration gives the relaxation still to pass in the long term, starting
			// from the amount already passed.
			newSigmaRelaxationPassed = RelaxationLoss.Calculate(sigmaLocalLossSum, double.PositiveInfinity, deltaSigmaFromRelaxation.SigmaRelaxationPassed);
			sigmaRelaxationPassed = deltaSigmaFromRelaxation.SigmaRelaxationPassed;
			// Below an E of 0.1, the strain is not computed and epsilonRelaxationToBePassed keeps
			// its incoming value.
			if (!RelaxationLoss.E.IsZero(1e-1))
			{
				epsilonRelaxationToBePassed = newSigmaRelaxationPassed / RelaxationLoss.E;
			}
			deltasigmaRelaxation = deltaSigmaFromRelaxation.SigmaRelaxationLoss;
		}

		public override void RelaxationOnly(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed)
		{
			if (GetStressingBedRelaxationCalcuation() == TypeOfRelaxationCalculation.Time)
			{
				double localLossSum = sigma;
				// The time-based path first relaxes the bare stress over the keeping duration, and
				// this overwrites the incoming passed value.
				sigmaRelaxationPassed = RelaxationLoss.Calculate(localLossSum, GetStressingBedDurationOfKeepingStress(), 0);

				double relaxationDuration = 0;
				double sigmaRelaxationPassedToModify = 0;

				// Delta sigma relaxation limitation
				localLossSum = RelaxationLoss.ModifySigma(localLossSum, sigmaRelaxationPassed);
				// apply friction, anchorage set behind delta sigma relaxation limitation
				localLossSum = localLossSum + deltasigmaFriction + deltasigmaAnchorageSet;
				// Under Annex D, the duration that matches the relaxation already passed is added,
				// so short-term relaxation continues from that state; otherwise it starts from
				// zero duration and zero passed relaxation.
				if (CalculationSetup.IsAnnexD)
				{
					sigmaRelaxationPassedToModify = sigmaRelaxationPassed;
					relaxationDuration = RelaxationLoss.FindRelaxationDuration(localLossSum, sigmaRelaxationPassed);
				}
				deltasigmaRelaxation = RelaxationLoss.Calculate(localLossSum, GetStressingBedDurationOfShortTermRelaxation() + relaxationDuration, sigmaRelaxationPassedToModify);
				sigmaRelaxationPassed = sigmaRelaxationPassed + deltasigmaRelaxation;
			}
			else if (GetStressingBedRelaxationCalcuation() == TypeOfRelaxationCalculation.Percentage)
			{
				// Losses are negative, so this result is negative; with sigma 1400, friction −50
				// and a percentage of 0.02, the sum is 1350 and the loss is −27, which is added to
				// the incoming passed value.
				double localLossSum = sigma + deltasigmaFriction;
				deltasigmaRelaxation = localLossSum * GetStressingBedPercentageOfRelaxation() * (-1);
				sigmaRelaxationPassed = sigmaRelaxationPassed + deltasigmaRelaxation;
			}
			else
			{
				throw new NotImplementedException("Unexpected relaxation calculation");
			}
		}

		public override double CalculateFinalDeltaSigmaRelaxationOnly(CalculatedDeltaSigma deltaSigma)
		{
			// The relaxation-only total leaves out the temperature change, while
			// CalculateFinalDeltaSigma includes it.
			return deltaSigma.SigmaFrictionLoss + deltaSigma.SigmaRelaxationLoss + deltaSigma.SigmaAnchorageSetLoss
					+ deltaSigma.SigmaDeformationStressingBedLoss;
		}

		public override double CalculateFinalDeltaSigma(CalculatedDeltaSigma deltaSigma, CalculatedDeltaSigma deltaSigmaFromRelaxation)
		{
			// Friction is taken from the relaxation-only result, and the other losses come from
			// the current calculation.
			return deltaSigmaFromRelaxation.SigmaFrictionLoss + deltaSigma.SigmaAnchorageSetLoss + deltaSigma.SigmaDeformationStressingBedLoss + deltaSigma.SigmaChangeTemperatureLoss + deltaSigma.SigmaRelaxationLoss;
		}

		public override double GetInitialStressBegin()
		{
			double initialStressBegin = 0.0;
			// For B or BandA, the begin stress is read from InitialStressEnd, and
			// GetInitialStressEnd does the opposite.
			if (TendonCalculationData.Indication == TendonIndication.B ||
				TendonCalculationData.Indication == TendonIndication.BandA)
			{
				initialStressBegin = TendonCalculationData.InitialStressEnd;
			}
			else
			{
				initialStressBegin = TendonCalculationData.InitialStressBegin;
			}
			return initialStressBegin;
		}

		public override double GetInitialStressEnd()
		{
			double initialStressEnd = 0.0;
			if (TendonCalculationData.Indication == TendonIndication.B ||
				TendonCalculationData.Indication == TendonIndication.BandA)
			{
				initialStressEnd = TendonCalculationData.InitialStressBegin;
			}
			else
			{
				initialStressEnd = TendonCalculationData.InitialStressEnd;
			}
			return initialStressEnd;
		}

		/// <summary>
		/// These follow the same swapping rule as GetInitialStressBegin and GetInitialStressEnd.
		/// </summary>
		public override double GetInitialStressBeginRelaxationOnly()
		{
			if (TendonCalculationData.Indication == TendonIndication.B ||
				TendonCalculationData.Indication == TendonIndication.BandA)
			{
				return TendonCalculationData.InitialStressEnd;
			}
			else
			{
				return TendonCalculationData.InitialStressBegin;
			}
		}

		public override double GetInitialStressEndRelaxationOnly()
		{
			if (TendonCalculationData.Indication == TendonIndication.B ||
				TendonCalculationData.Indication == TendonIndication.BandA)
			{
				return TendonCalculationData.InitialStressBegin;
			}
			else
			{
				return TendonCalculationData.InitialStressEnd;
			}
		}

		/// <summary>
		/// Anchorage-set loss is always computed on the stressing bed for this procedure.
		/// </summary>
		public override bool CalculationAnchorageSetLossOnStressingBed()
		{
			return true;
		}
	}
}
