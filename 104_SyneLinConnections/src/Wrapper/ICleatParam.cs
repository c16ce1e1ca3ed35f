using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of these parameters (implemented by CleatParamWrp). The command
	/// reads its own ICleatParam (namespace SyneLin.Connections), of another version.
	/// </summary>
	public interface ICleatParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		IConnectedBeam ConnectedMember { get; }
		IPlate ConnectedPlate { get; }
		IConnectedBeam ConnectedMember2 { get; }
		AddedMemberPartCode RemainingPart { get; set; }
		AddedMemberPartCode RemainingPart2 { get; set; }
		IConnectionPart ConnectedMemberPart { get; }
		IConnectionPart ConnectedMember2Part { get; }
		IConnectedBeam ConnectedToMember { get; }
		IPlate ConnectedToPlate { get; }
		string ProfileName { get; set; }
		bool ProfileConversely { get; set; }
		double Length { get; set; }
		double Shift { get; set; }
		PositionCode Position { get; set; }
		CleatConnectionType ConnectionType { get; set; }
		bool CreateNotch { get; set; }
		double NotchOffset { get; set; }
		IWeldDataParam Weld { get; }
		IWeldDataParam Weld2 { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
		bool SameBoltsOnLegs { get; set; }
		IAnchoring Anchoring2 { get; }
		IFastening Fastening2 { get; }
		double Offset { get; set; }
		bool BehindMemberPlate { get; set; }
		PositionRelatedTo PositionRelatedTo { get; set; }
		double OffsetTop { get; set; }
	}
}
