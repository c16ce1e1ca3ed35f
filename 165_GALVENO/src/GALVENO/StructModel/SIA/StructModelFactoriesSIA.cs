using GALVENO.DataModel;
using SyneLin.MPRL;

namespace GALVENO.StructModel.SIA
{
	/// <summary>
	/// Model factories of the SIA design code. No part describes the loading, material, prestress or
	/// project data products of this code, so the set has only the code-independent factories of
	/// the base.
	/// </summary>
	public class StructModelFactoriesSIA : StructModelFactoriesBase
	{
		public StructModelFactoriesSIA(IContainerStorage contStorage, IMprlManager mprl) : base(contStorage, mprl)
		{
		}
	}
}
