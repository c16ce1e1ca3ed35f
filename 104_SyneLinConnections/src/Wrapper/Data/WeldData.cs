using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by WeldDataWrp).
	/// </summary>
	public class WeldData : ConnectionCmdData
	{
		public double BeginOffset { get; set; }
		public double EndOffset { get; set; }
		public double IntermittentGap { get; set; }
		public double IntermittentLength { get; set; }
		public double Size { get; set; }
		public string WeldMaterialName { get; set; }
		public WeldTypeCode WeldType { get; set; }
	}
}
