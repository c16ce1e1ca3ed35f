using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.GFRP
{
	/// <summary>
	/// Concrete project data for members reinforced with GFRP bars.
	/// </summary>
	[Guid("6b23f5cf-8552-47c6-acb1-75b93e2892ab")]
	public interface IProjectDataConcreteGFRP : IProjectDataConcrete
	{
	}
}
