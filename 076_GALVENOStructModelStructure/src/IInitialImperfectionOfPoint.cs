using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// An initial imperfection given in a point of the structure.
	/// </summary>
	[Guid("5b539ddc-d186-407d-94f5-061aafd665ed")]
	public interface IInitialImperfectionOfPoint : IModelItem
	{
	}
}
