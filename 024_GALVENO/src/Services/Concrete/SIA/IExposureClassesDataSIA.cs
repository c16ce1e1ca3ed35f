namespace GALVENO.Services.Concrete.SIA
{
	/// <summary>
	/// Exposure classes chosen for a project by SIA 262.
	/// </summary>
	public interface IExposureClassesDataSIA
	{
	}
}
