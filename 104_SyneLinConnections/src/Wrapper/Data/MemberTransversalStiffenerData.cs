using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by MemberTransversalStiffenerWrp).
	/// </summary>
	public class MemberTransversalStiffenerData : ConnectionCmdData
	{
		public NumberGroups CapPlateOffset { get; set; }
		public bool ChamferCorners { get; set; }
		public double ChamferSize { get; set; }
		public double Delta { get; set; }
		public double Gap { get; set; }
		public bool IsCapPlate { get; set; }
		public PositionCode Location { get; set; }
		public string Member { get; set; }
		public int NumberOfStiffeners { get; set; }
		public double OffsetBottom { get; set; }
		public double OffsetTop { get; set; }
		public string PlateMaterialName { get; set; }
		public double PosOnMember { get; set; }
		public PlateSideCode ReferenceBoundingBoxSide { get; set; }
		public string ReferenceEntity { get; set; }
		public string ReferenceMember { get; set; }
		public AddedMemberPartCode RemainingPart { get; set; }
		public double Rotation { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public double StiffenerWidth { get; set; }
		public double Thickness { get; set; }
		public double TubeCircStiffDiam { get; set; }
		public double TubeRectStiffHeight { get; set; }
		public double TubeRectStiffRotation { get; set; }
		public double TubeRectStiffWidth { get; set; }
		public PlateShapeCode TubeStiffShape { get; set; }
		public WeldData Weld { get; set; }
	}
}
