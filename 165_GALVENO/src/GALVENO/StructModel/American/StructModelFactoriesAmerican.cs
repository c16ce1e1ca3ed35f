using GALVENO.DataModel;
using SyneLin.MPRL;

namespace GALVENO.StructModel.American
{
	/// <summary>
	/// Model factories of the USA design code. No part describes the loading, material, prestress or
	/// project data products of this code, so the set has only the code-independent factories of
	/// the base.
	/// </summary>
	public class StructModelFactoriesAmerican : StructModelFactoriesBase
	{
		public StructModelFactoriesAmerican(IContainerStorage contStorage, IMprlManager mprl) : base(contStorage, mprl)
		{
		}
	}
}
