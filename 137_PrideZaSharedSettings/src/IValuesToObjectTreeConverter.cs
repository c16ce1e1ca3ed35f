using System.Collections.Generic;

namespace PrideZa.SharedSettings
{
	/// <summary>
	/// Turns the flat values of a settings tree (in key order) into the tree and back.
	/// </summary>
	public interface IValuesToObjectTreeConverter
	{
		T Convert<T>(IEnumerable<object> settingsValues);

		IEnumerable<object> ConvertBack(object objectTree);
	}
}
