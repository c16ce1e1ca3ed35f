using System;
using System.Collections.Generic;

namespace SyneLin.Common
{
	/// <summary>
	/// The types of the items a service's data records carry, by the names the records give them
	/// (WsDataRecord.Type): a service's table registers them in its static constructor.
	/// </summary>
	public class WsDataRecorderTypeTable
	{
		private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>
		/// Registers the type of the items recorded under the name; a name registered again takes
		/// the new type.
		/// </summary>
		protected static void RegistreType(string name, Type type)
		{
			lock (types)
			{
				types[name] = type;
			}
		}
	}
}
