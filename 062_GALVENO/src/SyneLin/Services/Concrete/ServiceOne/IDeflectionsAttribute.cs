using System.Collections.Generic;

namespace SyneLin.Services.Concrete.ServiceOne
{
	/// <summary>
	/// Member attribute for the deflection check: the combinations it is calculated for.
	/// </summary>
	public interface IDeflectionsAttribute
	{
		List<int> SelectedCombinations { get; set; }
	}
}
