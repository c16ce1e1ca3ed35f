using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel;
using System.Collections.Generic;
using System;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by BasePlateAnchoringParamWrp).
	/// </summary>
	public interface IBasePlateAnchoring
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		IPlate BasePlate { get; }
		IAnchoring Anchoring { get; }
		IConnectorProperties GetConnectorProperties();
	}
}
