using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the Gusset operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class GussetData : ConnectionCmdData
	{
		public WeldData _pplateWeld { get; set; }

		public WeldData _pweld { get; set; }

		public AnchoringData _panchoring { get; set; }

		public FasteningData _pfastening { get; set; }

		public double _pthickness { get; set; }

		public string _pplateMaterialName { get; set; }

		public IList<PlateEditorData> _pshapeData { get; set; }

		public int _poperationId { get; set; }

		public string _pname { get; set; }

		public bool _pisActive { get; set; }

		public string _pconnectedMember { get; set; }

		public ConnectedToType _pconnectedTo { get; set; }

		public string _pbottomObject { get; set; }

		public string _pSideObject { get; set; }

		public double _pplateWidth { get; set; }

		public double _pplateHeight { get; set; }

		public double _pplatePositionX { get; set; }

		public PlateShapeCode _pplateShapeCode { get; set; }

		public double _pplateShapeParam1 { get; set; }

		public double _pplateShapeParam2 { get; set; }

		public double _pplateEccentricity { get; set; }

		public string _pconnectedToPlate { get; set; }

		public string _pconnectedPlate { get; set; }

		public double _pconnectionGap { get; set; }

		public PositionCode _pconnectionAlignment { get; set; }

		public GussetNotchType _pconnectionNotch { get; set; }

		public double _pconnectionNotchGap { get; set; }

		public ConnectionType _pconnectionType { get; set; }
	}
}
