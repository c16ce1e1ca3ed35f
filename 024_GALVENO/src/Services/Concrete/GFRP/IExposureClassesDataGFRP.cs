namespace GALVENO.Services.Concrete.GFRP
{
	/// <summary>
	/// Exposure classes chosen for a project reinforced with glass fibre bars.
	/// </summary>
	public interface IExposureClassesDataGFRP
	{
	}
}
