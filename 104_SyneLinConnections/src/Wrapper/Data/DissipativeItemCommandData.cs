using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by DissipativeZoneParamWrp).
	/// </summary>
	public class DissipativeItemCommandData : ConnectionCmdData
	{
		public IDissipativeZoneDesignValues Setting { get; set; }
		public List<string> DissipativeParts { get; set; }
	}
}
