using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A reinforcement bar: its material, diameter, shape and the element it belongs to.
	/// </summary>
	[Guid("2b8cb66f-bb03-4035-a4ac-89ef95506a9c")]
	public interface IRebarBase : IModelItem
	{
		IMatReinforcement Material { get; set; }
		double Diameter { get; set; }
		int GroupId { get; }
		IRebarShape RebarShape { get; set; }
		IRebarParentElementBase RebarParentElement { get; set; }
		IModelItem RebarAllocationElement { get; set; }
		double Area { get; }
		void FromRebarGeneralByReference(IRebarGeneral source);
	}
}
