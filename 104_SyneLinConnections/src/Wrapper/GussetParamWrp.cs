/*
 * Exposes a GussetData record as the IGussetParam view used by connection scripts. Plain numeric,
 * text and enum properties read and write the data object returned by GetData() directly, so edits
 * land in that object at once. References to other parts (member, bottom, side, connected-to part
 * and plate) are held in the data in raw form, resolved through EvaluateValue on first read, then
 * cached in private fields. Weld, anchoring and fastening sub-data are wrapped once in the
 * constructor, and the finished wrapper is then passed to the engine's AddParamWrap.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using Unity;

namespace SyneLin.Connections.Wrapper
{
	public class GussetParamWrp : ConnectionParamWrapper<GussetData>, IGussetParam, IConnectionPartData
	{

		/// <summary>
		/// These fields cache the evaluated references. A null here means not yet resolved, or
		/// resolved to null, so the matching property evaluates again on its next read.
		/// </summary>
		private IConnectedBeam connectedBeam;
		private IConnectionPart bottomObject;
		private IConnectionPart sideObject;
		private IConnectionPart connectedToPlate;
		private IPlate connectedPlate;

		/// <summary>
		/// These sub-wrappers are built in the constructor only when the matching data is present.
		/// Otherwise each stays null, and the read-only properties below return that null as is.
		/// </summary>
		private IWeldDataParam plateWeld = null;
		private IWeldDataParam weld;
		private IAnchoring anchoring;
		private IFastening fastening;

		public GussetParamWrp(IConnectionScriptEngine engine, GussetData data) : base(engine, data)
		{
			if (data._pplateWeld != null)
			{
				plateWeld = new WeldDataWrp(engine, data._pplateWeld);
			}

			if (data._pweld != null)
			{
				weld = new WeldDataWrp(engine, data._pweld);
			}

			if(data._panchoring!=null)
			{
				anchoring = new AnchoringParamWrp(engine, data._panchoring);
			}

			if(data._pfastening!=null)
			{
				fastening = new FasteningParamWrp(engine, data._pfastening);
			}

			// This call comes last, so the weld, anchoring and fastening wrappers already exist
			// when the engine receives this wrapper.
			engine.AddParamWrap(this);
		}


		/// <summary>
		/// Setters write straight through to the data with no check on sign or range.
		/// </summary>
		public double Thickness { get => GetData()._pthickness; set => GetData()._pthickness = value; }
		public string PlateMaterialName { get => GetData()._pplateMaterialName; set => GetData()._pplateMaterialName = value; }
		public IList<PlateEditorData> ShapeData { get => GetData()._pshapeData; set => GetData()._pshapeData = value; }
		public int OperationId { get => GetData()._poperationId; set => GetData()._poperationId = value; }
		public string Name { get => GetData()._pname; set => GetData()._pname = value; }
		public bool IsActive { get => GetData()._pisActive; set => GetData()._pisActive = value; }
		/// <summary>
		/// Resolves _pconnectedMember once. After a non-null result, the cached field is returned,
		/// so later changes to that data field are not seen here.
		/// </summary>
		public IConnectedBeam ConnectedMember => connectedBeam == null ? connectedBeam = EvaluateValue<IConnectedBeam>(GetData()._pconnectedMember) : connectedBeam;
		public ConnectedToType ConnectedTo { get => GetData()._pconnectedTo; set => GetData()._pconnectedTo = value; }
		public IConnectionPart BottomObject => bottomObject == null ? bottomObject = EvaluateValue<IConnectionPart>(GetData()._pbottomObject) : bottomObject;
		public IConnectionPart SideObject => sideObject == null ? sideObject = EvaluateValue<IConnectionPart>(GetData()._pSideObject) : sideObject;
		public double PlateWidth { get => GetData()._pplateWidth; set => GetData()._pplateWidth = value; }
		public double PlateHeight { get => GetData()._pplateHeight; set => GetData()._pplateHeight = value; }
		public double PlatePositionX { get => GetData()._pplatePositionX; set => GetData()._pplatePositionX = value; }
		public PlateShapeCode PlateShapeCode { get => GetData()._pplateShapeCode; set => GetData()._pplateShapeCode = value; }
		public double PlateShapeParam1 { get => GetData()._pplateShapeParam1; set => GetData()._pplateShapeParam1 = value; }
		public double PlateShapeParam2 { get => GetData()._pplateShapeParam2; set => GetData()._pplateShapeParam2 = value; }
		public IWeldDataParam PlateWeld => plateWeld;
		public double PlateEccentricity { get => GetData()._pplateEccentricity; set => GetData()._pplateEccentricity = value; }
		public IConnectionPart ConnectedToPlate => connectedToPlate == null ? connectedToPlate = EvaluateValue<IConnectionPart>(GetData()._pconnectedToPlate) : connectedToPlate;
		public IPlate ConnectedPlate => connectedPlate == null ? connectedPlate = EvaluateValue<IPlate>(GetData()._pconnectedPlate) : connectedPlate;
		public double ConnectionGap { get => GetData()._pconnectionGap; set => GetData()._pconnectionGap = value; }
		public PositionCode ConnectionAlignment { get => GetData()._pconnectionAlignment; set => GetData()._pconnectionAlignment = value; }
		public GussetNotchType ConnectionNotch { get => GetData()._pconnectionNotch; set => GetData()._pconnectionNotch = value; }
		public double ConnectionNotchGap { get => GetData()._pconnectionNotchGap; set => GetData()._pconnectionNotchGap = value; }
		public ConnectionType ConnectionType { get => GetData()._pconnectionType; set => GetData()._pconnectionType = value; }
		public IWeldDataParam Weld => weld;
		public IAnchoring Anchoring => anchoring;
		public IFastening Fastening => fastening;
	}
}
