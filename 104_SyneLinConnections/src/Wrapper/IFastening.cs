using GALVENO.Common;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel;
using System.Collections.Generic;
using System.Windows;
using System;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by FasteningParamWrp).
	/// </summary>
	public interface IFastening
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		CoordinateSystemMethod CoordinateSystem { get; set; }
		string FastenerName { get; set; }
		bool ShearPlaneThread { get; set; }
		AnchoringEditorData2 EditorData { get; set; }
		bool IsCustomLcs { get; set; }
		Point CustomLcsPoint { get; set; }
		double CustomLcsAngle { get; set; }
		List<Point> Positions { get; set; }
		NumberGroups Rows { get; set; }
		NumberGroups RowsNegative { get; set; }
		NumberGroups Cols { get; set; }
		NumberGroups ColsNegative { get; set; }
		Symmetry RowsSymmetry { get; set; }
		Symmetry ColsSymmetry { get; set; }
		PositionRelatedTo RowsPosition { get; set; }
		PositionRelatedTo ColsPosition { get; set; }
		ConnectorGridType RowsGridType { get; set; }
		ConnectorGridType ColsGridType { get; set; }
		PolarInputType PolarInput { get; set; }
		Integers Counts { get; set; }
		double Angle { get; set; }
		NumberGroups Radii { get; set; }
		NumberGroups Angles { get; set; }
		PositionRelatedTo PolarPosition { get; set; }
		BoltShearType BoltInteraction { get; set; }
		double AnchorLength { get; set; }
		AnchorType AnchorTypeData { get; set; }
		double AnchorTypeDataSize { get; set; }
		double BoltStartOffest { get; set; }
		double BoltEndOffset { get; set; }
		IList<double> TransverseEdgeDistance { get; set; }
		IList<double> LongitudinalEdgeDistance { get; set; }
		UniqueType UniqueType { get; set; }
		IConnectorProperties GetConnectorProperties();
	}
}
