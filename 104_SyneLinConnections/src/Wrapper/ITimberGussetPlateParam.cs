using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by TimberGussetPlateWrp).
	/// </summary>
	public interface ITimberGussetPlateParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		int CountOfMembers { get; set; }
		int CountOfGussetPlates { get; set; }
		TimberGussetPlateType TimberGussetPlateType { get; set; }
		double GussetPlateSurfaceOffset { get; set; }
		double SinglePlateExtension { get; set; }
		List<ITimberGussetMemberParam> TimberGussetMembers { get; }
		bool ShearPlaneThread { get; set; }
		BoltShearType BoltShearType { get; set; }
	}
}
