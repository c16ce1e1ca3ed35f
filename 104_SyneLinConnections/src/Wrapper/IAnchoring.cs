using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by AnchoringParamWrp).
	/// </summary>
	public interface IAnchoring
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		string AnchorName { get; set; }
		double AnchorLength { get; set; }
		AnchorType AnchorTypeData { get; set; }
		double AnchorTypeDataSize { get; set; }
		IEnumerable<double> HorizontalGridLinesTop { get; set; }
		IEnumerable<double> HorizontalGridLinesBottom { get; set; }
		IEnumerable<double> VerticalGridLinesRight { get; set; }
		IEnumerable<double> VerticalGridLinesLeft { get; set; }
		IEnumerable<double> CircularLayerRadius { get; set; }
		IEnumerable<int> NumberOfAnchorsCL { get; set; }
		PlateSizeMethodTypes PositionType { get; set; }
		string Rows { get; set; }
		string Cols { get; set; }
		string Angles { get; set; }
		PositionCode ReferencePointPosition { get; set; }
		string CustomReferencePoint { get; set; }
		PositionCode CustomReferencePointPosition { get; set; }
		double CustomLcsAngle { get; set; }
		ConnectorGridType GridType { get; set; }
		AnchoringEditorData2 EditorData { get; set; }
		bool ShearPlaneThread { get; set; }
		BoltShearType ApplyBoltShearType { get; set; }
		IConnectorProperties GetConnectorProperties();
	}
}
