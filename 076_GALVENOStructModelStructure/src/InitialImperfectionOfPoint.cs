using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Initial imperfection in a point of the structure.
	/// </summary>
	public class InitialImperfectionOfPoint : ElementBase, IInitialImperfectionOfPoint
	{
	}
}
