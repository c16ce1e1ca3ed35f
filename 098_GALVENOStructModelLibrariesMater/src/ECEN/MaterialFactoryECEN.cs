using GALVENO.DataModel;
using SyneLin.MPRL;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// Factory methods for creation of Material objects of the European code (ECEN), the factory
	/// the European model factories use for any concrete edition other than EN 1992-1-1:2023.
	/// It makes the materials as MaterialFactoryEN2023 does: its concrete is MatConcreteEN2023,
	/// the one European concrete class of the material library, and library look-ups use the
	/// EN2004 concrete edition tables.
	/// </summary>
	[ComVisible(true)]
	public class MaterialFactoryECEN : MaterialFactoryEN2023
	{
		/// <summary>
		/// public constructor
		/// </summary>
		/// <param name="containerStorage">
		/// Container for created objects
		/// </param>
		public MaterialFactoryECEN(IContainerStorage containerStorage, IMprlManager mprlManager = null) : base(containerStorage, mprlManager)
		{
		}
	}
}
