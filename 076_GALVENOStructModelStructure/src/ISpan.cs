using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.CrossSection;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Part of a member between two relative positions, with cross-sections at both ends.
	/// </summary>
	[Guid("08d036fb-0629-4ec7-819f-5232650962e9")]
	public interface ISpan : IModelItem
	{
		ICrossSection EndCrossSection { get; set; }
		double EndPosition { get; set; }
		int? ParentId { get; }
		ICrossSection StartCrossSection { get; set; }
		double StartPosition { get; set; }
	}
}
