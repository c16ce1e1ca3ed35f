/*
 * Exposes a ConnectorGridData record to script code as an IConnectorGridParam, on top of
 * ConnectionParamWrapper. Plain values read and write straight through to Data, so a change here
 * is a change to the record. Nested sections present in the record are wrapped once in the
 * constructor with the same engine. References to beams, plates and blocks are resolved through
 * EvaluateValue or EvaluateList on first read and then kept in fields.
 */
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
  public class ConnectorGridParamWrp : ConnectionParamWrapper<SyneLin.Connections.Data.ConnectorGridData>, IConnectorGridParam
  {
    /// <summary>
    /// Each nested wrapper is built only when its section is present. If a section such as
    /// ShearLugWeld is missing, that property stays null for the wrapper's lifetime, because its
    /// setter is private and nothing else assigns it.
    /// </summary>
    public ConnectorGridParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.ConnectorGridData data) : base(engine, data)
    {
      if (data.Anchoring != null) this.Anchoring = new AnchoringParamWrp(engine, data.Anchoring);
      if (data.Fastening != null) this.Fastening = new FasteningParamWrp(engine, data.Fastening);
      if (data.NewConcreteBlock != null) this.NewConcreteBlock = new ConcreteBlockParamWrp(engine, data.NewConcreteBlock);
      if (data.FlangesWeld != null) this.FlangesWeld = new WeldDataWrp(engine, data.FlangesWeld);
      if (data.WebWeld != null) this.WebWeld = new WeldDataWrp(engine, data.WebWeld);
      if (data.ShearLugWeld != null) this.ShearLugWeld = new WeldDataWrp(engine, data.ShearLugWeld);

      // Init is called last, after every present nested wrapper has been assigned, so whatever it
      // does already sees them set.
      this.Init();
    }

    public int OperationId { get { return Data.OperationId; } set { Data.OperationId = value; } }
		public string Name { get { return Data.Name; } set { Data.Name = value; } }
		public bool IsActive { get { return Data.IsActive; } set { Data.IsActive = value; } }

		/// <summary>
		/// Cache for MainConnectedBeam; null here means not yet resolved.
		/// </summary>
		SyneLin.Connections.Model.IConnectedBeam MainBeam;
		public SyneLin.Connections.Model.IConnectedBeam MainConnectedBeam 
		{ 
			// The cache only holds once evaluation returns non-null, so a null result is evaluated
			// again on every read. Once it is set, later changes to Data.MainConnectedBeam are not
			// picked up.
			get { return (MainBeam == null) ? MainBeam = EvaluateValue<SyneLin.Connections.Model.IConnectedBeam>(Data.MainConnectedBeam) : MainBeam; } 
		}

		IEnumerable<SyneLin.Connections.Model.IPlate> plates;
		public IEnumerable<SyneLin.Connections.Model.IPlate> ConnectedPlates 
		{ 
			// This follows the same lazy pattern: the evaluated sequence is kept as returned and
			// reused on later reads.
			get { return (plates == null) ? plates = EvaluateList<SyneLin.Connections.Model.IPlate>(Data.ConnectedPlates) : plates; } 
		}

		public IAnchoring Anchoring { get; private set; }
		public IFastening Fastening { get; private set; }

  	public SyneLin.Connections.Data.Fastener FastenerType { get { return Data.FastenerType; } set { Data.FastenerType = value; } }

		public SyneLin.Connections.Data.ItemType BlockType { get { return Data.BlockType; } set { Data.BlockType = value; } }

		SyneLin.Connections.Model.IConcreteBlock _existingBlock;

		public SyneLin.Connections.Model.IConcreteBlock ExistingBlock 
    { 
			get { return (_existingBlock == null) ? _existingBlock = EvaluateValue<SyneLin.Connections.Model.IConcreteBlock>(Data.ExistingBlock) : _existingBlock; } 
		}

		public IConcreteBlockParam NewConcreteBlock { get; private set; }

		SyneLin.Connections.Model.IPlate anchorBeamPlate;
		public SyneLin.Connections.Model.IPlate AnchorBeamPlate 
		{ 
			get { return (anchorBeamPlate == null) ? anchorBeamPlate = EvaluateValue<SyneLin.Connections.Model.IPlate>(Data.AnchorBeamPlate) : anchorBeamPlate; } 
		}

		public SyneLin.Connections.Data.PlateSideCode PlateSide { get { return Data.PlateSide; } set { Data.PlateSide = value; } }

		SyneLin.Connections.Model.IPlate anchortPlate;
		public SyneLin.Connections.Model.IPlate AnchorPlate 
		{ 
			get { return (anchortPlate == null) ? anchortPlate = EvaluateValue<SyneLin.Connections.Model.IPlate>(Data.AnchorPlate) : anchortPlate; } 
		}

		SyneLin.Connections.Model.IPlate mainPlate;
		public SyneLin.Connections.Model.IPlate MainPlate 
		{ 
			get { return (mainPlate == null) ? mainPlate = EvaluateValue<SyneLin.Connections.Model.IPlate>(Data.MainPlate) : mainPlate; } 
		}

		public IWeldDataParam FlangesWeld { get; private set; }
		public IWeldDataParam WebWeld { get; private set; }
		public IWeldDataParam ShearLugWeld { get; private set; }

  	public SyneLin.Connections.Data.DefinedBy DefinedBy { get { return Data.DefinedBy; } set { Data.DefinedBy = value; } }

		/// <summary>
		/// Unlike the references above, the coordinate system is neither evaluated nor cached; the
		/// sequence passes to and from Data as is.
		/// </summary>
		public IEnumerable<double> CoordSystem 
		{ 
			get { return Data.CoordSystem; } 
			set { Data.CoordSystem = value; } 
		}
  }
}
