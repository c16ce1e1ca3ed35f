using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by DissipativeZoneParamWrp).
	/// </summary>
	public interface IDissipativeZoneParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		IEnumerable<IConnectionPart> DissipativeParts { get; }
		IDissipativeZoneDesignValues Setting { get; set; }
	}
}
