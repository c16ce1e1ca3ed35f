/*
 * Computes prestress losses for a tendon by overriding the hooks of LossesCalculationBase, reading
 * the tendon's Indication, TopValue, BottomValue and MaxStress together with the base's Relaxation
 * and SectionData. TryApplyResult runs the base input check first, then zero checks, and stops at
 * the first failure after adding one error. The compute methods add the alpha terms to LossTime
 * stresses and pass the total through Relaxation. The getters choose TopValue or BottomValue by
 * Indication, and the area and second-moment getters fall back to segment losses when the chosen
 * value is zero.
 */
using CI.Math;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;
using System.Linq;

namespace App.Prestress
{
	internal class PosttensionedLossesCalculation : LossesCalculationBase
	{
		public PosttensionedLossesCalculation(ITendonCalculationData tendon, IPretensionedCalculationData pretensioned, ILossesCalculationSetup calcSetup)
			: base(tendon, pretensioned, calcSetup)
		{ }

		public override bool TryApplyResult(ITendonResult resultError)
		{
			// Indication Bottom skips the modulus check and Top skips the friction check.
			// BottomAndTop, or any other value, runs both checks.
			bool verifEModulus = Tendon.Indication != TendonIndication.Bottom;
			bool verifFriction = Tendon.Indication != TendonIndication.Top;

			// When the base validation fails, this returns false without adding an error of its
			// own.
			if (!HasValidInputs())
				return false;

			if (verifEModulus)
			{
				if (MathHelper.IsEqual(Tendon.TopValue, 0.0, 0.001))
				{
					resultError.Errors.Add(TypeErrorInfo.LossesCalculationErrorTransElasticModulus);
					return false;
				}
			}

			if (verifFriction)
			{
				if (MathHelper.IsEqual(Tendon.BottomValue, 0.0, 0.001))
				{
					resultError.Errors.Add(TypeErrorInfo.LossesCalculationErrorTransCurvatureFactor);
					return false;
				}
			}

			// MaxStress is checked for every Indication, with a tolerance of 0.001, so a value of
			// 0.0005 counts as zero.
			if (MathHelper.IsEqual(Tendon.MaxStress, 0.0, 0.001))
			{
				resultError.Errors.Add(TypeErrorInfo.LossesCalculationErrorTransElasticShortening);
				return false;
			}
			return true;
		}

		public override bool CanCalculate()
		{
			return true;
		}
		public override void ComputeStressCoefficients(double alphaI, double alphaG, double alphaP, double alphaPercolation, LossTime time, ref double forcePerElSho, ref double inducedElSho, ref double momentInducedElSho)
		{
			// The five terms are summed, for example 10 + 20 + 5 + 30 + 0 = 65.
			double totalElSho = alphaI + time.StressFromLoads + alphaP + time.PrestressStress + alphaPercolation;
			double forcePerTension = 0;

			// The sum is first adjusted by Relaxation at time.Strain. The loss is then taken from
			// that adjusted value with no upper limit.
			totalElSho = Relaxation.GetStress(totalElSho, time.Strain);
			forcePerTension = Relaxation.GetLoss(totalElSho, double.PositiveInfinity, time.Strain);
			inducedElSho = time.Strain;

			// If InitialStress is within 0.1 of zero, momentInducedElSho keeps the value the
			// caller passed in.
			if (!MathHelper.IsZero(Relaxation.InitialStress, 0.1))
			{
				momentInducedElSho = forcePerTension / Relaxation.InitialStress;
			}
			forcePerElSho = time.PrestressStress;
		}
		public override void ComputeStrains(double alphaI, double alphaG, double alphaP, ref double forcePerElSho, ref double inducedElSho)
		{
			inducedElSho = 0.0;
			double totalElSho = alphaI + alphaG;

			// The strain starts at zero and the loss is capped by MaxStress. The strain then
			// becomes that loss.
			forcePerElSho = Relaxation.GetLoss(totalElSho, Tendon.MaxStress, inducedElSho);
			inducedElSho = inducedElSho + forcePerElSho;
		}

		public override double GetStressAt(LossTime time)
		{
			return time.StressFromLoads + time.PrestressStress;
		}
		public override double GetStressDifference(LossTime time, LossTime previous)
		{
			// This uses the previous step's StressFromLoads but the current step's creep,
			// shrinkage and relaxation losses.
			return previous.StressFromLoads + time.CreepLoss + time.ShrinkageLoss + time.RelaxationLoss;
		}

		public override double GetEffectiveArea()
		{
			double value = 0;
			// Indication Bottom or BottomAndTop selects BottomValue, and every other Indication
			// selects TopValue.
			if (Tendon.Indication == TendonIndication.Bottom || Tendon.Indication == TendonIndication.BottomAndTop)
			{
				value = Tendon.BottomValue;
			}
			else
			{
				value = Tendon.TopValue;
			}

			// When the chosen value is within 1e-08 of zero, the first segment's total losses are
			// returned. With no segments the result stays 0.
			if (MathHelper.IsEqual(value, 0.0, 1e-08))
			{
				double segmentLoss = 0;
				if (SectionData.Segments.Any())
				{
					segmentLoss = SectionData.Segments[0].Losses.Total;
				}
				return value + segmentLoss;
			}
			return value;
		}
		public override double GetSecondMoment()
		{
			double value = 0;
			if (Tendon.Indication == TendonIndication.Bottom || Tendon.Indication == TendonIndication.BottomAndTop)
			{
				value = Tendon.TopValue;
			}
			else
			{
				value = Tendon.BottomValue;
			}

			// This uses the same zero fallback as GetEffectiveArea but takes the last segment's
			// total losses.
			if (MathHelper.IsEqual(value, 0.0, 1e-08))
			{
				double segmentLoss = 0;
				if (SectionData.Segments.Any())
				{
					segmentLoss = SectionData.Segments[SectionData.Segments.Count - 1].Losses.Total;
				}
				return value + segmentLoss;
			}
			return value;
		}

		/// <summary>
		/// This makes the same selection as GetEffectiveArea. GetEccentricityBottom mirrors it.
		/// </summary>
		public override double GetEccentricityTop()
		{
			if (Tendon.Indication == TendonIndication.Bottom || Tendon.Indication == TendonIndication.BottomAndTop)
			{
				return Tendon.BottomValue;
			}
			return Tendon.TopValue;
		}
		public override double GetEccentricityBottom()
		{
			if (Tendon.Indication == TendonIndication.Bottom || Tendon.Indication == TendonIndication.BottomAndTop)
			{
				return Tendon.TopValue;
			}
			return Tendon.BottomValue;
		}
		public override bool IsPrestressed()
		{
			return false;
		}
	}
}
