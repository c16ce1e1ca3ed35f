using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Part of the system length. System length has fixed cross section profile from the start to the
	/// end. In each part there is at least one profile change used in model.
	/// </summary>
	[Guid("8179b73d-0f57-4789-957e-8dae582ec841")]
	public interface ISystemLengthPart : IModelItem
	{
		IMember1D Member { get; set; }
		INodeOnSystemLength BeginNode { get; }
		INodeOnSystemLength EndNode { get; set; }
		IBucklingCoefficients BucklingCoefficients { get; }
		bool IsValidYY { get; }
	}
}
