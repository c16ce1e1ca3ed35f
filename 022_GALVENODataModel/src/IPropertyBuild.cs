using System.Collections.Generic;

namespace GALVENO.DataModel
{
	/// <summary>
	/// An item that names the properties an editor builds for it, in the order shown.
	/// </summary>
	public interface IPropertyBuild
	{
		List<string> PrepareProperty();
	}
}
