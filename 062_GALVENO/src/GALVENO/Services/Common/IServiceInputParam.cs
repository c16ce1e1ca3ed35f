using GALVENO.StructModel;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// What a service works on: the structural model of a project, the directory it is kept in and
	/// the project's name.
	/// </summary>
	public interface IServiceInputParam
	{
		IStructuralModel StructuralModel { get; set; }

		/// <summary>
		/// Working directory of the project (the structural model database and its analysis models
		/// are kept there).
		/// </summary>
		string StructModelWorkingDirectory { get; set; }

		string ProjectName { get; set; }

		/// <summary>
		/// Project data of the structural model (design code, code dependent data); null when the
		/// model keeps none. A caller that read it from the model may set it.
		/// </summary>
		GALVENO.ProjectData.IProjectData ProjectData { get; set; }

		/// <summary>
		/// The analysis model (K2) of the structural model, kept in its working directory; null until
		/// a caller opens it (AnalysisModelK2.GetInstance) and sets it here.
		/// </summary>
		global::AnalysisModel.IAnalysisModel AnalysisModel { get; set; }
	}
}
