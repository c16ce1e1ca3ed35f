using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the Stiffener operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class StiffenerData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public BaseTypes.Geometry.Length Thickness { get; set; }

		public AttributeString MaterialName { get; set; }

		public IList<PlateEditorData> ShapeData { get; set; }

		public int GroupNumber { get; set; }

		public string BeamId { get; set; }

		public AddedMemberPartCode RemainingPart { get; set; }

		public string ReferenceBeamId { get; set; }

		public PlateSideCode ReferenceBoundingBoxSide { get; set; }

		public PositionCode Position { get; set; }

		public BaseTypes.Geometry.Length StiffnerWidth { get; set; }

		public bool ChamferCorners { get; set; }

		public double ChamferSize { get; set; }

		public BaseTypes.Geometry.Length Delta { get; set; }

		public BaseTypes.Geometry.Length Gap { get; set; }

		public BaseTypes.Geometry.Length OffsetTop { get; set; }

		public BaseTypes.Geometry.Length OffsetBottom { get; set; }

		public PlateShapeCode TubeStiffShape { get; set; }

		public BaseTypes.Geometry.Length TubeCircStiffDiam { get; set; }

		public BaseTypes.Geometry.Length TubeRectStiffWidth { get; set; }

		public BaseTypes.Geometry.Length TubeRectStiffHeight { get; set; }

		public bool IsCapPlate { get; set; }

		public NumberGroups CapPlateOffset { get; set; }

		public string ReferenceEntityId { get; set; }
	}
}
