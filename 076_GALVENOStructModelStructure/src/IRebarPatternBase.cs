using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarStirrupPattern that its callers use through the interface.
	/// </summary>
	[Guid("6c6b768d-42c5-4f89-9936-d108149ffeb3")]
	public interface IRebarPatternBase : IModelItem
	{
		bool Relative { get; set; }
		double StartPosition { get; set; }
		double EndPosition { get; set; }
		void Swap();
	}
}
