/*
 * Reads a picture file's raw bytes through an injected file-system abstraction, returning null
 * rather than throwing when the file does not exist.
 */
using System.IO.Abstractions;
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Factories
{
	class GeometryDefinitionPictureFactory : IGeometryDefinitionPictureFactory
	{
		public GeometryDefinitionPictureFactory(IFileSystem fileSystem)
		{
			this.fileSystem = fileSystem;
		}

		public async Task<byte[]> GetPictureAsync(string path)
		{
			// Callers must check the result for null.
			if (!fileSystem.File.Exists(path))
				return null;

			return await fileSystem.File.ReadAllBytesAsync(path);
		}

		private readonly IFileSystem fileSystem;
	}
}
