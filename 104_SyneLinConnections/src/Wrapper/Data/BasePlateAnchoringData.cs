using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel;
using System.Collections.Generic;
using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by BasePlateAnchoringParamWrp).
	/// </summary>
	public class BasePlateAnchoringData : ConnectionCmdData
	{
		public AnchoringData Anchoring { get; set; }
		public string PlateId { get; set; }
	}
}
