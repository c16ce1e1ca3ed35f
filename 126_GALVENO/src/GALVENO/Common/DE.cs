using System.Collections.Generic;

namespace GALVENO.Common
{
	/// <summary>
	/// Application-wide data by numeric key (e.g. 881: the newest recent file). The licence tools
	/// put their data here when they start; until then the store is empty and every lookup fails.
	/// </summary>
	public sealed class DE
	{
		private static readonly DE instance = new DE();

		private DE()
		{
			Data = new Dictionary<int, object>();
		}

		public static DE Instance
		{
			get { return instance; }
		}

		public Dictionary<int, object> Data { get; private set; }
	}
}
