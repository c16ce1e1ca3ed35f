using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of SegmentData that its callers use through the interface.
	/// </summary>
	[Guid("30112631-d83e-4bed-9bc6-c524f8e35532")]
	public interface ISegmentData : IModelItem
	{
		double Start { get; set; }
		double End { get; set; }
		double Factor { get; set; }
	}
}
