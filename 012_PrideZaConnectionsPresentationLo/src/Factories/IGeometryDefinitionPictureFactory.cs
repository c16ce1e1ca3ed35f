/*
 * Asynchronously loads the picture for a given path as raw bytes.
 */
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    public interface IGeometryDefinitionPictureFactory
    {
        Task<byte[]> GetPictureAsync(string path);
    }
}
