using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete
{
	/// <summary>
	/// Concrete project data: the design code, the design working life and the default concrete.
	/// </summary>
	[Guid("0621c4e5-e689-4755-a852-04f40395389e")]
	public interface IProjectDataConcrete : IModelItem
	{
		CountryCode Code { get; set; }
		int DesignWorkingLife { get; set; }
		IMatConcrete DefaultConcreteMaterial { get; set; }
	}
}
