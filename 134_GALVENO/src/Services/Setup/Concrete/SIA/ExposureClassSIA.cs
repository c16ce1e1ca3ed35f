namespace GALVENO.Services.Setup.Concrete.SIA
{
	/// <summary>
	/// Exposure classes of concrete by SIA 262, in rising severity within each kind of attack.
	/// </summary>
	public enum ExposureClassSIA
	{
		NoCorrosion,
		XC3,
		XD3,
		XS3,
		XF4,
		XA3,
	}
}
