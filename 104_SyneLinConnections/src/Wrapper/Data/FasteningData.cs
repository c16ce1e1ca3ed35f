using GALVENO.Common;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel;
using System.Collections.Generic;
using System.Windows;
using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by FasteningParamWrp).
	/// </summary>
	public class FasteningData : ConnectionCmdData
	{
		public double AnchorLength { get; set; }
		public AnchorType AnchorTypeData { get; set; }
		public double AnchorTypeDataSize { get; set; }
		public double Angle { get; set; }
		public NumberGroups Angles { get; set; }
		public double BoltEndOffset { get; set; }
		public BoltShearType BoltInteraction { get; set; }
		public double BoltStartOffest { get; set; }
		public NumberGroups Cols { get; set; }
		public ConnectorGridType ColsGridType { get; set; }
		public NumberGroups ColsNegative { get; set; }
		public PositionRelatedTo ColsPosition { get; set; }
		public Symmetry ColsSymmetry { get; set; }
		public CoordinateSystemMethod CoordinateSystem { get; set; }
		public Integers Counts { get; set; }
		public double CustomLcsAngle { get; set; }
		public Point CustomLcsPoint { get; set; }
		public AnchoringEditorData2 EditorData { get; set; }
		public string FastenerName { get; set; }
		public bool IsCustomLcs { get; set; }
		public IList<double> LongitudinalEdgeDistance { get; set; }
		public PolarInputType PolarInput { get; set; }
		public PositionRelatedTo PolarPosition { get; set; }
		public List<Point> Positions { get; set; }
		public NumberGroups Radii { get; set; }
		public NumberGroups Rows { get; set; }
		public ConnectorGridType RowsGridType { get; set; }
		public NumberGroups RowsNegative { get; set; }
		public PositionRelatedTo RowsPosition { get; set; }
		public Symmetry RowsSymmetry { get; set; }
		public bool ShearPlaneThread { get; set; }
		public IList<double> TransverseEdgeDistance { get; set; }
		public UniqueType UniqueType { get; set; }
	}
}
