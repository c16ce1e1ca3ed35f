namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>
	/// How welds are loaded for the Chinese code.
	/// </summary>
	public enum WeldLoadTypeCHN
	{
		Static = 0,
		Dynamic = 1,
		Simplified_Use_Mode_Of_Internal_Force = 2,
	}

	/// <summary>
	/// How a weld is made, for the Russian code (SNiP).
	/// </summary>
	public enum WeldingTypeSNIP
	{
		WeldingTypeManual = 0,
		WeldingTypeManualSmallRodDiam = 1,
		WeldingTypeAutomatic = 2,
		WeldingTypeAutomaticAndMachine = 3,
		AutomaticArcingElectrodeDuplex = 4,
	}
}
