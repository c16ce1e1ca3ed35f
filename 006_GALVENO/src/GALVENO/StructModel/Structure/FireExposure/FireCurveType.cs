namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// Nominal temperature-time curve of the fire. Names set equal to another are other names
	/// callers use for the same curve.
	/// </summary>
	public enum FireCurveType
	{
		/// <summary>Standard temperature-time curve (ISO 834, EN 1991-1-2 3.2.1).</summary>
		Standard = 0,
		ISO_834 = Standard,
		Iso834 = Standard,
		/// <summary>External fire curve (EN 1991-1-2 3.2.2).</summary>
		External = 1,
		/// <summary>Hydrocarbon curve (EN 1991-1-2 3.2.3).</summary>
		Hydrocarbon = 2,
		HC = Hydrocarbon,
		/// <summary>ASTM E119 standard fire, used with AISC.</summary>
		ASTM_E119 = 3,
		AISC = ASTM_E119,
		NaturalFire = 4,
	}
}
