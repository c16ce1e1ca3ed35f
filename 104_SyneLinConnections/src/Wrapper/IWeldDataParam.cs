using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by WeldDataWrp).
	/// </summary>
	public interface IWeldDataParam
	{
		WeldTypeCode WeldType { get; set; }
		string WeldMaterialName { get; set; }
		double Size { get; set; }
		double BeginOffset { get; set; }
		double EndOffset { get; set; }
		double IntermittentLength { get; set; }
		double IntermittentGap { get; set; }
		void SetWeldType(WeldTypeCode weldTypeCode);
	}
}
