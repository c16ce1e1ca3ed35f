using GALVENO.DataModel;
using SyneLin.MPRL;

namespace GALVENO.StructModel.Canada
{
	/// <summary>
	/// Model factories of the CAN design code. No part describes the loading, material, prestress or
	/// project data products of this code, so the set has only the code-independent factories of
	/// the base.
	/// </summary>
	public class StructModelFactoriesCanada : StructModelFactoriesBase
	{
		public StructModelFactoriesCanada(IContainerStorage contStorage, IMprlManager mprl) : base(contStorage, mprl)
		{
		}
	}
}
