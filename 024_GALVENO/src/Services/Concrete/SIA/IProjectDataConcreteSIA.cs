using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.SIA
{
	/// <summary>
	/// Concrete project data by the SIA code.
	/// </summary>
	[Guid("760abd4c-4886-4d19-8f82-6150520795e5")]
	public interface IProjectDataConcreteSIA : IProjectDataConcrete
	{
		bool DesignReinforcement { get; set; }
	}
}
