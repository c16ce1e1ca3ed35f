using PrideZa.Api.RCS;
using SyneLin.OpenModel;
using System;
using System.IO;
using System.Threading.Tasks;

namespace PrideZa.RcsRestApi.Services
{
	/// <summary>
	/// The projects opened in the session, one controller each, by the GUID given at opening.
	/// </summary>
	public interface IRcsProjectCache
	{
		/// <summary>The project opened last; Guid.Empty when none is.</summary>
		Guid ActiveProjectId { get; }

		Guid OpenProject(string path);

		Guid OpenProjectOpenModel(OpenModel model);

		Guid OpenProjectMemoryStream(MemoryStream stream, string fileExtension);

		IRcsController GetController(Guid projectId);

		IRcsController GetActiveProjectController();

		Task<IRcsController> GetControllerAsync(Guid projectId);

		MemoryStream? ConvertIOMToFileStream(Guid projectId);

		Task<MemoryStream> WriteRcsProjectToStreamAsync(Guid projectId);

		void ReleaseProject(Guid projectId);
	}
}
