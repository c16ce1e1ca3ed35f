using GALVENO.DataModel;
using SyneLin.MPRL;

namespace GALVENO.StructModel.HKG
{
	/// <summary>
	/// Model factories of the HKG design code. No part describes the loading, material, prestress or
	/// project data products of this code, so the set has only the code-independent factories of
	/// the base.
	/// </summary>
	public class StructModelFactoriesHKG : StructModelFactoriesBase
	{
		public StructModelFactoriesHKG(IContainerStorage contStorage, IMprlManager mprl) : base(contStorage, mprl)
		{
		}
	}
}
