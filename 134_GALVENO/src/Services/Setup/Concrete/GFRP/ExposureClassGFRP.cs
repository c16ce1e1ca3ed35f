namespace GALVENO.Services.Setup.Concrete.GFRP
{
	/// <summary>
	/// Exposure classes of concrete reinforced with glass fibre bars.
	/// </summary>
	public enum ExposureClassGFRP
	{
		NoCorrosion,
		XC2,
		XD2,
		XS2,
		XF2,
		XA2,
	}
}
