using GALVENO.DataModel;
using SyneLin.MPRL;

namespace GALVENO.StructModel.RUS
{
	/// <summary>
	/// Model factories of the RUS design code. No part describes the loading, material, prestress or
	/// project data products of this code, so the set has only the code-independent factories of
	/// the base.
	/// </summary>
	public class StructModelFactoriesRUS : StructModelFactoriesBase
	{
		public StructModelFactoriesRUS(IContainerStorage contStorage, IMprlManager mprl) : base(contStorage, mprl)
		{
		}
	}
}
