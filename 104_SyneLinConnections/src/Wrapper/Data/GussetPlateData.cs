using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by GussetPlateParamWrp).
	/// </summary>
	public class GussetPlateData : ConnectionCmdData
	{
		public string _pSideObject { get; set; }
		public bool _padjustWebs { get; set; }
		public bool _pareWeldedWebs { get; set; }
		public string _pbottomObject { get; set; }
		public bool _pcutGussetPlate { get; set; }
		public double _pgussetShift { get; set; }
		public double _pheight { get; set; }
		public bool _pisActive { get; set; }
		public string _pname { get; set; }
		public int _poperationId { get; set; }
		public string _pplateMaterialName { get; set; }
		public PositionCode _ppositionCode { get; set; }
		public PlateShapeCode _pshapeCode { get; set; }
		public System.Collections.Generic.IList<PlateEditorData> _pshapeData { get; set; }
		public double _pshapeParam1 { get; set; }
		public double _pshapeParam2 { get; set; }
		public double _pthickness { get; set; }
		public double _pwebCutOffset { get; set; }
		public WeldData _pweld { get; set; }
		public double _pwidth { get; set; }
		public List<string> _pConnectedWebs { get; set; }
	}
}
