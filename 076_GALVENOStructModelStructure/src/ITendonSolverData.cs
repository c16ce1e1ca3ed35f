using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Prestress;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// What the solver reads from a tendon: how it is projected and where it is allocated (the
	/// members it lies in and its begin and end locations).
	/// </summary>
	public interface ITendonSolverData : ITendon
	{
		TendonProjectionType TendonProjection { get; set; }
		WayOfTendonAllocationType WayOfAllocationBegin { get; set; }
		WayOfTendonAllocationType WayOfAllocationEnd { get; set; }
		double LocationBegin { get; set; }
		double LocationEnd { get; set; }
		IList<IModelItem> Allocation { get; set; }
	}
}
