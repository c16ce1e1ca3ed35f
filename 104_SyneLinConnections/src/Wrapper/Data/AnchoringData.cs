using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by AnchoringParamWrp).
	/// </summary>
	public class AnchoringData : ConnectionCmdData
	{
		public double AnchorLength { get; set; }
		public string AnchorName { get; set; }
		public AnchorType AnchorTypeData { get; set; }
		public double AnchorTypeDataSize { get; set; }
		public string Angles { get; set; }
		public BoltShearType ApplyBoltShearType { get; set; }
		public IEnumerable<double> CircularLayerRadius { get; set; }
		public string Cols { get; set; }
		public double CustomLcsAngle { get; set; }
		public string CustomReferencePoint { get; set; }
		public PositionCode CustomReferencePointPosition { get; set; }
		public AnchoringEditorData2 EditorData { get; set; }
		public ConnectorGridType GridType { get; set; }
		public IEnumerable<double> HorizontalGridLinesBottom { get; set; }
		public IEnumerable<double> HorizontalGridLinesTop { get; set; }
		public IEnumerable<int> NumberOfAnchorsCL { get; set; }
		public PlateSizeMethodTypes PositionType { get; set; }
		public PositionCode ReferencePointPosition { get; set; }
		public string Rows { get; set; }
		public bool ShearPlaneThread { get; set; }
		public IEnumerable<double> VerticalGridLinesLeft { get; set; }
		public IEnumerable<double> VerticalGridLinesRight { get; set; }
	}
}
