namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// Required fire resistance: the time in minutes that a member has to withstand the fire.
	/// Names set equal to another are other names callers use for the same class.
	/// </summary>
	public enum FireResistanceClassType
	{
		R15 = 15,
		R30 = 30,
		R60 = 60,
		Class60 = R60,
		R90 = 90,
		R120 = 120,
		R_120 = R120,
		R180 = 180,
		R240 = 240,
	}
}
