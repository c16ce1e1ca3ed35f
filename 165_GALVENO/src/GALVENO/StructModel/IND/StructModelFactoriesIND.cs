using GALVENO.DataModel;
using SyneLin.MPRL;

namespace GALVENO.StructModel.IND
{
	/// <summary>
	/// Model factories of the IND design code. No part describes the loading, material, prestress or
	/// project data products of this code, so the set has only the code-independent factories of
	/// the base.
	/// </summary>
	public class StructModelFactoriesIND : StructModelFactoriesBase
	{
		public StructModelFactoriesIND(IContainerStorage contStorage, IMprlManager mprl) : base(contStorage, mprl)
		{
		}
	}
}
