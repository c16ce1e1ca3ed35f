using System.Runtime.InteropServices;
namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A local coordinate system of a model item (a support, a segment); kept in its own container of
	/// the model storage.
	/// </summary>
	[Guid("498EE631-E1C0-42ED-B633-256AF0DE346D")]
	public interface ICoordSystem
	{
	}
}
