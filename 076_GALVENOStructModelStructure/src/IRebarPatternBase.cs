using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A spacing pattern for stirrups; every setter marks the item modified so the change is
	/// persisted.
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
