using System;
using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Base for groups of single bars; the bars are kept twice, as loaded objects and as identifiers,
	/// so both lists have to change together.
	/// </summary>
	public interface IRebarBaseGroup : ICloneable
	{
		bool IsActive { get; set; }
		IList<IRebarSingle> Rebars { get; }
		int Id { get; set; }
		int DesignMemberId { get; }
		string Name { get; set; }
		bool Imported { get; set; }
	}
}
