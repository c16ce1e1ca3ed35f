using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material.SIA;

namespace GALVENO.Services.Prestress;

/// <summary>
/// Class for prestress tendon result SIA.
/// </summary>
internal class TendonResultSIA : TendonResult
{
	/// <summary>
	/// Constructor for prestress tendon result SIA.
	/// </summary>
	/// <param name="tendon"></param>
	public TendonResultSIA(StructModel.Structure.ITendon tendon) : base(tendon)
	{ }

	/// <summary>
	/// Maximum tendon stress
	/// </summary>
	/// <returns></returns>
	protected override double? MaxTendonStress()
	{
		// Only an SIA setup yields a limit; other setups give null.
		if (ConcreteSetup is IConcSetupSIA)
		{
			IConcSetupSIA? iConcSetupSIA = ConcreteSetup as IConcSetupSIA;
			// The fallback 0.7 is reached only if the cast fails, which the type test above rules
			// out.
			double coeffSigmaP = iConcSetupSIA == null ? 0.7 : iConcSetupSIA.CoeffSigmaP;

			// The limit depends on Fpk alone, e.g. 0.7 * 1860 = 1302.
			if (Tendon.Material != null && Tendon.Material is IMatPrestressSteelSIA)
			{
				return coeffSigmaP * (Tendon.Material as IMatPrestressSteelSIA)!.Fpk;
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
		if (ConcreteSetup is IConcSetupSIA)
		{
			IConcSetupSIA? iConcSetupSIA = ConcreteSetup as IConcSetupSIA;
			// The initial limit uses its own coefficient, with a fallback of 0.75 if the cast
			// fails, e.g. 0.75 * 1860 = 1395.
			double coeffSigmaPMax = iConcSetupSIA == null ? 0.75 : iConcSetupSIA.CoeffSigmaPMax;

			if (Tendon.Material != null && Tendon.Material is IMatPrestressSteelSIA)
			{
				return coeffSigmaPMax * (Tendon.Material as IMatPrestressSteelSIA)!.Fpk;
			}
		}

		return null;
	}
}
