using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by TimberGussetMemberParamWrp).
	/// </summary>
	public class TimberGussetMemberData : ConnectionCmdData
	{
		public FasteningData Fastening { get; set; }
		public string MemberName { get; set; }
		public string PlateMaterialName { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public double Thickness { get; set; }
	}
}
