/*
 * Exposes a GussetPlateData record as the IGussetPlateParam view used by connection scripts.
 * Dimension, shape, placement and web-adjustment settings pass straight through GetData() in both
 * directions. The bottom and side parts and the list of connected webs are resolved from raw data
 * on first read and then cached. The weld sub-data is wrapped once in the constructor before the
 * wrapper is handed to the engine.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Linq;
using Unity;

namespace SyneLin.Connections.Wrapper
{
	public class GussetPlateParamWrp : ConnectionParamWrapper<GussetPlateData>, IGussetPlateParam, IConnectionPartData
	{
		private IConnectionPart bottomObject;
		private IConnectionPart sideObject;
		/// <summary>
		/// Stays null until ConnectedWebs is first read. Once set, the same sequence is returned on
		/// every later read.
		/// </summary>
		private IEnumerable<IConnectedBeam> connectedWebs;

		private IWeldDataParam weld;

		public GussetPlateParamWrp(IConnectionScriptEngine engine, GussetPlateData data) : base(engine, data)
		{
			// Without weld data the Weld property stays null, so callers must check it before use.
			if(data._pweld != null)
			{
				weld = new WeldDataWrp(engine, data._pweld);
			}

			// The wrapper is registered only after the weld wrapper exists.
			engine.AddParamWrap(this);
		}

		public double Thickness { get => GetData()._pthickness; set => GetData()._pthickness = value; }
		public string PlateMaterialName { get => GetData()._pplateMaterialName; set => GetData()._pplateMaterialName = value; }
		public System.Collections.Generic.IList<PlateEditorData> ShapeData { get => GetData()._pshapeData; set => GetData()._pshapeData = value; }
		public int OperationId { get => GetData()._poperationId; set => GetData()._poperationId = value; }
		public string Name { get => GetData()._pname; set => GetData()._pname = value; }
		public bool IsActive { get => GetData()._pisActive; set => GetData()._pisActive = value; }

		public double Width { get => GetData()._pwidth; set => GetData()._pwidth = value; }
		public double Height { get => GetData()._pheight; set => GetData()._pheight = value; }
		public PlateShapeCode ShapeCode { get => GetData()._pshapeCode; set => GetData()._pshapeCode = value; }
		public double ShapeParam1 { get => GetData()._pshapeParam1; set => GetData()._pshapeParam1 = value; }
		public double ShapeParam2 { get => GetData()._pshapeParam2; set => GetData()._pshapeParam2 = value; }

		public IConnectionPart BottomObject => bottomObject == null ? bottomObject = EvaluateValue<IConnectionPart>(GetData()._pbottomObject) : bottomObject;

		public IConnectionPart SideObject => sideObject == null ? sideObject = EvaluateValue<IConnectionPart>(GetData()._pSideObject) : sideObject;

		/// <summary>
		/// Unlike the single references, the webs come from EvaluateList over _pConnectedWebs. A
		/// null result is not cached, so it is evaluated again on the next read.
		/// </summary>
		public IEnumerable<IConnectedBeam> ConnectedWebs => connectedWebs == null ? connectedWebs = EvaluateList<IConnectedBeam>(GetData()._pConnectedWebs) : connectedWebs;

		public double WebCutOffset { get => GetData()._pwebCutOffset; set => GetData()._pwebCutOffset = value; }

		public PositionCode Placement { get => GetData()._ppositionCode; set => GetData()._ppositionCode = value; }

		/// <summary>
		/// Sets whether to adjust webs with or without gusset plate
		/// </summary>
		public bool AdjustWebs { get => GetData()._padjustWebs; set => GetData()._padjustWebs = value; }

		/// <summary>
		/// Sets whether to cut the gusset plate to fit the web outline.
		/// </summary>
		public bool CutGussetPlate { get => GetData()._pcutGussetPlate; set => GetData()._pcutGussetPlate = value; }

		/// <summary>
		/// Sets the shift distance away from the gusset plate.
		/// </summary>
		public double GussetShift { get => GetData()._pgussetShift; set => GetData()._pgussetShift = value; }

		/// <summary>
		/// Returns the wrapper made in the constructor rather than a fresh one on each read, so it
		/// does not pick up a later replacement of _pweld.
		/// </summary>
		public IWeldDataParam Weld => weld;

		/// <summary>
		/// Controls if adjusted web is welded to gusset plate.
		/// </summary>
		public bool AreWeldedWebs { get => GetData()._pareWeldedWebs; set => GetData()._pareWeldedWebs = value; }
	}
}
