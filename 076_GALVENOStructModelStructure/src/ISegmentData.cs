using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// This is a plain data holder, and the class itself checks no values, ranges or order between
	/// Start and End.
	/// </summary>
	[Guid("30112631-d83e-4bed-9bc6-c524f8e35532")]
	public interface ISegmentData : IModelItem
	{
		double Start { get; set; }
		double End { get; set; }
		double Factor { get; set; }
	}
}
