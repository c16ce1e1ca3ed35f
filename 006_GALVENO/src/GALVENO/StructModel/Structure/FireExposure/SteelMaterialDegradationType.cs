namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// Rule by which steel strength and stiffness drop with temperature. Names set equal to another
	/// are other names callers use for the same rule.
	/// </summary>
	public enum SteelMaterialDegradationType
	{
		None = 0,
		/// <summary>EN 1993-1-2:2005.</summary>
		EN1993_1_2 = 1,
		EC3_1_2 = EN1993_1_2,
		EC3 = EN1993_1_2,
		EC = EN1993_1_2,
		/// <summary>AISC 360-16 Appendix 4.</summary>
		AISC_360_16 = 2,
		AISC = AISC_360_16,
		/// <summary>CSA S16-14 Annex K.</summary>
		CSA_S16_14 = 3,
		/// <summary>AS 4100.</summary>
		AS = 4,
		SimplifiedMethod = 5,
		Linear = 6,
		Design = 7,
	}
}
