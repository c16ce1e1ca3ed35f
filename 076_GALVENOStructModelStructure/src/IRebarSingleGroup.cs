using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Single rebar group
	/// </summary>
	[Guid("791b437b-aa37-47b7-82cf-4b7f9fb08510")]
	public interface IRebarSingleGroup : IRebarBaseGroup
	{
		IDesignMemberReinforcedSectionBase ReinforcedSection { get; }
		IList<IRebarSingleGroupPattern> ExistingPartsPattern { get; set; }
		IList<ISpanPattern> SpanPatterns { get; }
		SingleGroupOrigin Origin { get; set; }
	}
}
