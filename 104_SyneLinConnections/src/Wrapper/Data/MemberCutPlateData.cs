using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by MemberCutPlateWrp).
	/// </summary>
	public class MemberCutPlateData : ConnectionCmdData
	{
		public string CuttingMember { get; set; }
		public string CuttingPlate { get; set; }
		public PlateSideCode CuttingSurface { get; set; }
		public WeldData FlangesWeld { get; set; }
		public bool IsWeld { get; set; }
		public CutMethod Method { get; set; }
		public string ModifiedMember { get; set; }
		public string ModifiedPlate { get; set; }
		public double Offset { get; set; }
		public PlateAdjustmentType PlateAdjustment { get; set; }
		public PlateSideCode RemainingPart { get; set; }
		public WeldData Weld { get; set; }
	}
}
