using GALVENO.DataModel;
using SyneLin.MPRL;

namespace GALVENO.StructModel.CHN
{
	/// <summary>
	/// Model factories of the CHN design code. No part describes the loading, material, prestress or
	/// project data products of this code, so the set has only the code-independent factories of
	/// the base.
	/// </summary>
	public class StructModelFactoriesCHN : StructModelFactoriesBase
	{
		public StructModelFactoriesCHN(IContainerStorage contStorage, IMprlManager mprl) : base(contStorage, mprl)
		{
		}
	}
}
