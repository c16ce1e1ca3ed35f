/*
 * Computes the stress limits for a tendon under an ECEN concrete setup, returning null whenever
 * the setup or the tendon material is not of the ECEN kind. The general limit takes the smaller of
 * two setup factors times the material's Fpk and Fp01k. The initial limit is worked out for the
 * begin end, the end end, or both, depending on the tendon's Indication. For bonded tendons under
 * the German annex, each end's limit is scaled by a friction-based factor derived from the
 * short-term loss entries of the shared ListShortTermLosses, so those losses must already be
 * filled for this factor to apply.
 */
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;
using System.Linq;

namespace GALVENO.Services.Prestress;

/// <summary>
/// Class for prestress tendon result EN.
/// </summary>
internal class TendonResultEc2 : TendonResult
{
	/// <summary>
	/// Constructor for prestress tendon result EN.
	/// </summary>
	/// <param name="tendon"></param>
	public TendonResultEc2(StructModel.Structure.ITendon tendon) : base(tendon)
	{ }

	/// <summary>
	/// Maximum tendon stress
	/// </summary>
	/// <returns></returns>
	protected override double? MaxTendonStress()
	{
		if (ConcreteSetup is IConcSetupECEN)
		{
			IConcSetupECEN? iConcSetupECEN = ConcreteSetup as IConcSetupECEN;

			double K7 = iConcSetupECEN == null ? 0.75 : iConcSetupECEN.NA_5_10_3_2_K7();
			double K8 = iConcSetupECEN == null ? 0.85 : iConcSetupECEN.NA_5_10_3_2_K8();

			if (Tendon.Material != null && Tendon.Material is IMatPrestressSteelECEN)
			{
				// Takes the smaller of the two products. For example, with K7 = 0.75, K8 = 0.85,
				// Fpk = 1860 and Fp01k = 1600, the products are 1395 and 1360, so 1360 is
				// returned.
				return Math.Min(K7 * (Tendon.Material as IMatPrestressSteelECEN)!.Fpk,
					K8 * (Tendon.Material as IMatPrestressSteelECEN)!.Fp01k);
			}
		}

		return null;
	}

	/// <summary>
	/// Maximum initial tendon stress
	/// </summary>
	/// <returns></returns>
	protected override double? MaxInitTendonStress()
	{
		// The Indication decides which end is jacked: A uses the begin limit and B uses the end
		// limit. With both ends, the limit of the side whose given initial stress is closer to its
		// limit wins. Any other indication falls through to null.
		if (ConcreteSetup is IConcSetupECEN)
		{
			var tendon = (Tendon as ITendonCalculationData)!;
			switch (tendon.Indication)
			{
				case StructModel.Libraries.Prestress.TendonIndication.A:
					return MaxInitTendonStressBegin();
				case StructModel.Libraries.Prestress.TendonIndication.B:
					return MaxInitTendonStressEnd();
				case StructModel.Libraries.Prestress.TendonIndication.AandB:
				case StructModel.Libraries.Prestress.TendonIndication.BandA:
				{
					double? maxInitTendonStressBegin = MaxInitTendonStressBegin();
					double? maxInitTendonStressEnd = MaxInitTendonStressEnd();
					double resultStressRatioBegin = 0;
					if (maxInitTendonStressBegin != null)
					{
						// If a side's limit is null, its ratio stays 0, so the other side is
						// chosen unless both ratios are 0.
						resultStressRatioBegin = tendon.InitialStressBegin / maxInitTendonStressBegin!.Value;
					}

					double resultStressRatioEnd = 0;
					if (maxInitTendonStressEnd != null)
					{
						resultStressRatioEnd = (tendon.InitialStressEnd / maxInitTendonStressEnd!.Value);
					}

					// For example, begin 1300/1400 ≈ 0.93 and end 1200/1350 ≈ 0.89 gives the begin
					// limit. On a tie, the end limit is returned.
					if (resultStressRatioBegin > resultStressRatioEnd)
						return maxInitTendonStressBegin;
					else
						return maxInitTendonStressEnd;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Maximal initial tendon stress from begin
	/// </summary>
	/// <returns></returns>
	private double? MaxInitTendonStressBegin()
	{
		if (ConcreteSetup is IConcSetupECEN)
		{
			IConcSetupECEN? iConcSetupECEN = ConcreteSetup as IConcSetupECEN;

			double K1 = iConcSetupECEN == null ? 0.8 : iConcSetupECEN.NA_5_10_2_1_1_K1();
			double K2 = iConcSetupECEN == null ? 0.9 : iConcSetupECEN.NA_5_10_2_1_1_K2();

			IMatPrestressSteelECEN? prestressSteel = Tendon.Material as IMatPrestressSteelECEN;
			if (prestressSteel != null)
			{
				// This is the unreduced limit. It is returned as is unless the tendon is bonded
				// and the annex is Germany.
				double sigmaPMax = Math.Min(K1 * prestressSteel.Fpk, K2 * prestressSteel.Fp01k);

				if (Tendon is StructModel.Structure.IBondedTendon && iConcSetupECEN.AnnexCode == NationalAnnexCode.Germany)
				{
					double? dINReductionFactorBegin = DINReductionFactorBegin();
					// When the reduction factor cannot be computed, the whole limit becomes null
					// rather than falling back to the unreduced value.
					if (dINReductionFactorBegin != null)
					{
						return sigmaPMax * dINReductionFactorBegin.Value;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return sigmaPMax;
				}
			}
		}

		return null;
	}


	/// <summary>
	/// DIN factor for max stress - start (kapperungsfaktor)
	/// </summary>
	/// <returns></returns>
	private double? DINReductionFactorBegin()
	{
		// The factor needs short-term loss entries. Without a bonded tendon or any entries, it
		// returns null, and the caller's limit then becomes null too.
		if (Tendon is StructModel.Structure.IBondedTendon && ListShortTermLosses.Any())
		{
			double totalAngleChange = 0;
			double position = 0;

			var bondedTendon = Tendon as StructModel.Structure.IBondedTendon;
			var tendon = Tendon as ITendonCalculationData;
			// With jacking from the begin only, the last loss entry holds the angle and position
			// accumulated over the whole tendon.
			if (tendon.Indication is StructModel.Libraries.Prestress.TendonIndication.A)
			{
				totalAngleChange = ListShortTermLosses!.Last().TotalAngleChange;
				position = ListShortTermLosses!.Last().Point.Position;
			}
			else if (tendon.Indication is StructModel.Libraries.Prestress.TendonIndication.AandB
					|| tendon.Indication is StructModel.Libraries.Prestress.TendonIndication.BandA)
			{
				// With jacking from both ends, the entries found at the jacking point give the
				// begin segment. If none are found, angle and position stay 0 and the factor
				// becomes 1.
				GetCharacteristicPointValue(CharacteristicPoint.Jacking, out var dJackxValue);
				var losses = ShortTermLossesOperation.GetLossesByDx(ListShortTermLosses!, dJackxValue);
				if (losses != default && losses.Length > 0)
				{
					totalAngleChange = losses[0].TotalAngleChange;
					position = losses[0].Point.Position;
				}
			}

			// Without the bonded-tendon attribute, the factor stays 1. The exponent is then 0, so
			// no reduction is applied.
			double allowanceFactor = 1;
			var attribs = (bondedTendon as DataModel.IMemberAttributes).GetAttribute<StructModel.Structure.IBondedTendonDataEN>();
			if (attribs != null)
			{
				allowanceFactor = attribs.AllowanceFactor;
			}

			// The effective angle adds the summed angle change to the unintended change per unit
			// length times the position.
			var angleChange = totalAngleChange + tendon.UnintendedAngularChangePerUnit * position;

			// Computes e^(−μ·θ·(factor−1)). For example, μ = 0.2, θ = 0.5 and an allowance factor
			// of 1.5 give e^(−0.05) ≈ 0.951.
			var result = Math.Pow(Math.E, -tendon.FrictionCoefficient * angleChange * (allowanceFactor - 1));
			return result;
			
		}

		return null;
	}

	/// <summary>
	/// Maximal initial tendon stress from end
	/// </summary>
	/// <returns></returns>
	private double? MaxInitTendonStressEnd()
	{
		if (ConcreteSetup is IConcSetupECEN)
		{
			IConcSetupECEN? iConcSetupECEN = ConcreteSetup as IConcSetupECEN;

			double K1 = iConcSetupECEN == null ? 0.8 : iConcSetupECEN.NA_5_10_2_1_1_K1();
			double K2 = iConcSetupECEN == null ? 0.9 : iConcSetupECEN.NA_5_10_2_1_1_K2();

			IMatPrestressSteelECEN? prestressSteel = Tendon.Material as IMatPrestressSteelECEN;
			if (prestressSteel != null)
			{

				double sigmaPMax = Math.Min(K1 * prestressSteel.Fpk, K2 * prestressSteel.Fp01k);

				if (Tendon is StructModel.Structure.IBondedTendon && iConcSetupECEN.AnnexCode == NationalAnnexCode.Germany)
				{
					double? dINReductionFactorEnd = DINReductionFactorEnd();
					if (dINReductionFactorEnd != null)
					{
						return sigmaPMax * dINReductionFactorEnd.Value;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return sigmaPMax;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// DIN factor for max stress - end (kapperungsfaktor)
	/// </summary>
	/// <returns></returns>
	private double? DINReductionFactorEnd()
	{
		if (Tendon is StructModel.Structure.IBondedTendon && ListShortTermLosses.Any())
		{
			double totalAngleChange = 0;
			double position = 0;

			var bondedTendon = Tendon as StructModel.Structure.IBondedTendon;
			var tendon = Tendon as ITendonCalculationData;
			// With jacking from the end only, the whole-tendon totals from the last entry are
			// used.
			if (tendon.Indication is StructModel.Libraries.Prestress.TendonIndication.B)
			{
				totalAngleChange = ListShortTermLosses!.Last().TotalAngleChange;
				position = ListShortTermLosses!.Last().Point.Position;
			}
			else if (tendon.Indication is StructModel.Libraries.Prestress.TendonIndication.AandB
					|| tendon.Indication is StructModel.Libraries.Prestress.TendonIndication.BandA)
			{
				GetCharacteristicPointValue(CharacteristicPoint.Jacking, out var dJackxValue);
				var losses = ShortTermLossesOperation.GetLossesByDx(ListShortTermLosses!, dJackxValue);
				if (losses != default && losses.Length > 0)
				{
					// The end segment is the total minus the part up to the jacking point. For
					// example, a last entry of 0.8 at 40 and an entry at the point of 0.3 at 15
					// give 0.5 over 25.
					totalAngleChange = ListShortTermLosses!.Last().TotalAngleChange;
					position = ListShortTermLosses!.Last().Point.Position;
					totalAngleChange -= losses[0].TotalAngleChange;
					position -= losses[0].Point.Position;
				}
			}

			double allowanceFactor = 1;
			var attribs = (bondedTendon as DataModel.IMemberAttributes).GetAttribute<StructModel.Structure.IBondedTendonDataEN>();
			if (attribs != null)
			{
				allowanceFactor = attribs.AllowanceFactor;
			}

			var angleChange = totalAngleChange + tendon.UnintendedAngularChangePerUnit * position;

			var result = Math.Pow(Math.E, -tendon.FrictionCoefficient * angleChange * (allowanceFactor - 1));
			return result;
		}

		return null;
	}

}
