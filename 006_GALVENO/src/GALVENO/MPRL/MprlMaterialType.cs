namespace GALVENO.MPRL
{
	/// <summary>
	/// Kind of library material the material factory makes.
	/// </summary>
	public enum MprlMaterialType
	{
		Concrete = 0,
		Steel = 1,
		Reinforcement = 2,
		/// <summary>Every material of the material tables (concrete, reinforcement, steel ...).</summary>
		MprlMaterialTypeConstruction = 3,
	}
}
