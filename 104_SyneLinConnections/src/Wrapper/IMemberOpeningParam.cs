using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by MemberOpeningWrp).
	/// </summary>
	public interface IMemberOpeningParam
	{
		IConnectedBeam Member { get; }
		IPlate Plate { get; }
		int RelativePointCode { get; set; }
		double OffsetX { get; set; }
		double DeltaX { get; set; }
		int CountX { get; set; }
		double OffsetY { get; set; }
		int ShapeCode { get; set; }
		double Param1 { get; set; }
		double Param2 { get; set; }
		double Param3 { get; set; }
		string Param11 { get; set; }
		string Param12 { get; set; }
		int Param21 { get; set; }
		bool OpeningStiffener { get; set; }
		double OpeningStiffenerWidth { get; set; }
		double OpeningStiffenerThickness { get; set; }
		string OpeningStiffenerMaterialName { get; set; }
		string OpeningStiffenerEdgeIndexes { get; set; }
		IWeldDataParam OpeningStiffenerWeld { get; }
		double Rotation { get; set; }
		PositionCode PositionCode { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
	}
}
