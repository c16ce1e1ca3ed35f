using GALVENO.StructModel;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// The input of the services: a structural model with its working directory.
	/// </summary>
	public class ServiceInputData : IServiceInputParam
	{
		public IStructuralModel StructuralModel { get; set; }

		public string StructModelWorkingDirectory { get; set; }

		public string ProjectName { get; set; }
	}
}
