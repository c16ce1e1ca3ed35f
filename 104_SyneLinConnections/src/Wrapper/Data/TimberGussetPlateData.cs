using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by TimberGussetPlateWrp).
	/// </summary>
	public class TimberGussetPlateData : ConnectionCmdData
	{
		public BoltShearType BoltShearType { get; set; }
		public int CountOfGussetPlates { get; set; }
		public int CountOfMembers { get; set; }
		public double GussetPlateSurfaceOffset { get; set; }
		public string PlateMaterialName { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public bool ShearPlaneThread { get; set; }
		public double SinglePlateExtension { get; set; }
		public double Thickness { get; set; }
		public TimberGussetPlateType TimberGussetPlateType { get; set; }
		public List<TimberGussetMemberData> TimberGussetMembers { get; set; }
	}
}
