using System.Collections.Generic;
using SyneLin.MprlModel.DataContract;

namespace SyneLin.MprlModel.Tables
{
	public partial class MprlElementDataConverter
	{
		/// <summary>
		/// The value of this name, or null where the data has none.
		/// </summary>
		private static PropertyDescriptor GetData(Dictionary<string, PropertyDescriptor> dict, string name)
		{
			return dict.TryGetValue(name, out var value) ? value : null;
		}
	}
}
