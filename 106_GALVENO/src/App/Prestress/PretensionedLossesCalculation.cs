/*
 * Provides the pretensioned variant of the LossesCalculationBase hooks. Validation checks only the
 * Indication-dependent TopValue and BottomValue, and CanCalculate reports false. ComputeStrains
 * does nothing, and GetStressAt and both eccentricities return zero. The area and second moment
 * return the raw TopValue or BottomValue, with no segment fallback.
 */
using CI.Math;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;

namespace App.Prestress
{
	internal class PretensionedLossesCalculation : LossesCalculationBase
	{
		public PretensionedLossesCalculation(ITendonCalculationData tendon, IPretensionedCalculationData pretensioned, ILossesCalculationSetup calcSetup)
			: base(tendon, pretensioned, calcSetup)
		{ }

		public override bool TryApplyResult(ITendonResult resultError)
		{
			// Bottom skips the TopValue check and Top skips the BottomValue check. Unlike the
			// posttensioned variant, MaxStress is never checked.
			bool verifEModulus = Tendon.Indication != TendonIndication.Bottom;
			bool verifFriction = Tendon.Indication != TendonIndication.Top;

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

			return true;
		}

		public override bool CanCalculate()
		{
			// This reports false regardless of the inputs.
			return false;
		}
		public override void ComputeStressCoefficients(double alphaI, double alphaG, double alphaP, double alphaPercolation, LossTime time, ref double forcePerElSho, ref double inducedElSho, ref double momentInducedElSho)
		{
			inducedElSho = 0.0;
			// The strain is fixed at zero, the four alpha terms are summed, and the loss is taken
			// with no upper limit. forcePerElSho is left untouched.
			double totalElSho = alphaI + alphaG + alphaP + alphaPercolation;

			double forcePerTension = Relaxation.GetLoss(totalElSho, double.PositiveInfinity, inducedElSho);

			// If InitialStress is within 0.1 of zero, momentInducedElSho keeps the caller's value.
			if (!MathHelper.IsZero(Relaxation.InitialStress, 0.1))
			{
				momentInducedElSho = forcePerTension / Relaxation.InitialStress;
			}
		}

		/// <summary>
		/// Both ref arguments keep whatever values the caller passed in.
		/// </summary>
		public override void ComputeStrains(double alphaI, double alphaG, double alphaP, ref double forcePerElSho, ref double inducedElSho)
		{ }

		public override double GetStressAt(LossTime time)
		{
			return 0.0;
		}
		public override double GetStressDifference(LossTime time, LossTime previous)
		{
			// Only the current step's values are used, and previous is ignored.
			return time.StressFromLoads + time.CreepLoss + time.ShrinkageLoss + time.RelaxationLoss;
		}

		public override double GetEffectiveArea()
		{
			// Bottom or BottomAndTop returns BottomValue, and any other Indication returns
			// TopValue. GetSecondMoment returns the opposite value.
			if (Tendon.Indication == TendonIndication.Bottom || Tendon.Indication == TendonIndication.BottomAndTop)
			{
				return Tendon.BottomValue;
			}
			return Tendon.TopValue;
		}
		public override double GetSecondMoment()
		{
			if (Tendon.Indication == TendonIndication.Bottom || Tendon.Indication == TendonIndication.BottomAndTop)
			{
				return Tendon.TopValue;
			}
			return Tendon.BottomValue;
		}

		public override double GetEccentricityTop()
		{
			return 0;
		}
		public override double GetEccentricityBottom()
		{
			return 0;
		}
		public override bool IsPrestressed()
		{
			return false;
		}
	}
}
