using System.Collections.Generic;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of the Stiffener parameters (implemented by StiffenerParamWrp and MemberTransversalStiffenerWrp). The command
	/// reads its own IStiffenerParam (namespace SyneLin.Connections), of another version.
	/// </summary>
	public interface IStiffenerParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		IConnectedBeam Member { get; }
		AddedMemberPartCode RemainingPart { get; set; }
		IConnectedBeam ReferenceMember { get; }
		PlateSideCode ReferenceBoundingBoxSide { get; set; }
		PositionCode Location { get; set; }
		double PosOnMember { get; set; }
		double Rotation { get; set; }
		double StiffenerWidth { get; set; }
		bool ChamferCorners { get; set; }
		double ChamferSize { get; set; }
		int NumberOfStiffeners { get; set; }
		double Delta { get; set; }
		double Gap { get; set; }
		double OffsetTop { get; set; }
		double OffsetBottom { get; set; }
		IWeldDataParam Weld { get; }
		PlateShapeCode TubeStiffShape { get; set; }
		double TubeCircStiffDiam { get; set; }
		double TubeRectStiffWidth { get; set; }
		double TubeRectStiffHeight { get; set; }
		double TubeRectStiffRotation { get; set; }
		bool IsCapPlate { get; set; }
		NumberGroups CapPlateOffset { get; set; }
		IConnectionPart ReferenceEntity { get; }
	}
}
