using GALVENO.Services.Common;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using System.IO;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Util to create ConProj from structural model and list of connection definition (Topology structure)
	/// </summary>
	public class ConnectionsFromStructModel
	{
		/// <summary>
		/// Writing idea.ConProj from serviceInput and ideaConImportSettings
		/// </summary>
		/// <param name="serviceInputParam"></param>
		/// <param name="stream"></param>
		/// <param name="ideaConImportSettings"></param>
		/// <param name="openModel"> </param>
		public static void WriteConProj(IServiceInputParam serviceInputParam, Stream stream, IdeaConImportSettings ideaConImportSettings, OpenModel.OpenModel openModel)
		{
			// The descriptor provider and the factory are both built from the same service input,
			// so the project is generated from one structural model.
			ConDescriptorProviderSM ConDescriptorProvider = new ConDescriptorProviderSM(serviceInputParam);
			ConProjFactory ConProjFactory = new ConProjFactory(serviceInputParam, ConDescriptorProvider);
			byte[] data = ConProjFactory.GetConnectionProject(null, ideaConImportSettings, null, openModel, null,null);

			// The whole project is written in one call from offset 0 at the stream's current
			// position; the stream is not flushed or closed here.
			stream.Write(data, 0, data.Length);
		}
	}
}
