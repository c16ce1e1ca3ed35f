using System;
using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Stirrup rebar group
	/// </summary>
	public interface IRebarStirrupGroup : ICloneable
	{
		bool IsActive { get; set; }
		IRebarStirrups RebarStirrups { get; set; }
		IDesignMemberReinforcedSectionBase ReinforcedSection { get; }
		IList<IRebarPatternBase> ExistingPartsPattern { get; set; }
		int Id { get; set; }
		int DesignMemberId { get; }
		string Name { get; set; }
		string Distances { get; }
		bool Imported { get; }
		SingleGroupOrigin Origin { get; set; }
	}
}
