using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
  /// <summary>
  /// Script-facing view of a connector grid operation; plain properties read and write the wrapped
  /// data directly, while referenced parts are resolved on first read and cached.
  /// </summary>
  public class ConnectorGridParamWrp : ConnectionParamWrapper<SyneLin.Connections.Data.ConnectorGridData>, IConnectorGridParam
  {
    /// <summary>
    /// Sub-wrappers exist only for sections present in the data, so Anchoring, Fastening,
    /// NewConcreteBlock and the three welds stay null when their section is null.
    /// </summary>
    public ConnectorGridParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.ConnectorGridData data) : base(engine, data)
    {
      if (data.Anchoring != null) this.Anchoring = new AnchoringParamWrp(engine, data.Anchoring);
      if (data.Fastening != null) this.Fastening = new FasteningParamWrp(engine, data.Fastening);
      if (data.NewConcreteBlock != null) this.NewConcreteBlock = new ConcreteBlockParamWrp(engine, data.NewConcreteBlock);
      if (data.FlangesWeld != null) this.FlangesWeld = new WeldDataWrp(engine, data.FlangesWeld);
      if (data.WebWeld != null) this.WebWeld = new WeldDataWrp(engine, data.WebWeld);
      if (data.ShearLugWeld != null) this.ShearLugWeld = new WeldDataWrp(engine, data.ShearLugWeld);

      // Runs last, after every sub-wrapper has been assigned.
      this.ConCalc_SetParameters();
    }

    public int OperationId { get { return OprInternal.OperationId; } set { OprInternal.OperationId = value; } }
		public string Name { get { return OprInternal.Name; } set { OprInternal.Name = value; } }
		public bool IsActive { get { return OprInternal.IsActive; } set { OprInternal.IsActive = value; } }

		/// <summary>
		/// Cache for the resolved beam; null means not yet resolved.
		/// </summary>
		SyneLin.Connections.Model.IConnectedBeam MainBeam;
		public SyneLin.Connections.Model.IConnectedBeam MainConnectedBeam 
		{ 
			// A null result is not cached, so the next read evaluates again. Later changes to the
			// data are not seen once a value is cached.
			get { return (MainBeam == null) ? MainBeam = EvaluateValue<SyneLin.Connections.Model.IConnectedBeam>(OprInternal.MainConnectedBeam) : MainBeam; } 
		}

		IEnumerable<SyneLin.Connections.Model.IPlate> plates;
		public IEnumerable<SyneLin.Connections.Model.IPlate> ConnectedPlates 
		{ 
			// The resolved list is kept as returned; an empty list counts as resolved, a null
			// result does not.
			get { return (plates == null) ? plates = EvaluateList<SyneLin.Connections.Model.IPlate>(OprInternal.ConnectedPlates) : plates; } 
		}

		public IAnchoring Anchoring { get; private set; }
		public IFastening Fastening { get; private set; }

  	public SyneLin.Connections.Data.Fastener FastenerType { get { return OprInternal.FastenerType; } set { OprInternal.FastenerType = value; } }

		public SyneLin.Connections.Data.ItemType BlockType { get { return OprInternal.BlockType; } set { OprInternal.BlockType = value; } }

		SyneLin.Connections.Model.IConcreteBlock _existingBlock;

		public SyneLin.Connections.Model.IConcreteBlock ExistingBlock 
    { 
			get { return (_existingBlock == null) ? _existingBlock = EvaluateValue<SyneLin.Connections.Model.IConcreteBlock>(OprInternal.ExistingBlock) : _existingBlock; } 
		}

		public IConcreteBlockParam NewConcreteBlock { get; private set; }

		SyneLin.Connections.Model.IPlate anchorBeamPlate;
		public SyneLin.Connections.Model.IPlate AnchorBeamPlate 
		{ 
			get { return (anchorBeamPlate == null) ? anchorBeamPlate = EvaluateValue<SyneLin.Connections.Model.IPlate>(OprInternal.AnchorBeamPlate) : anchorBeamPlate; } 
		}

		public SyneLin.Connections.Data.PlateSideCode PlateSide { get { return OprInternal.PlateSide; } set { OprInternal.PlateSide = value; } }

		/// <summary>
		/// Field name kept as spelled; it caches AnchorPlate.
		/// </summary>
		SyneLin.Connections.Model.IPlate anchortPlate;
		public SyneLin.Connections.Model.IPlate AnchorPlate 
		{ 
			get { return (anchortPlate == null) ? anchortPlate = EvaluateValue<SyneLin.Connections.Model.IPlate>(OprInternal.AnchorPlate) : anchortPlate; } 
		}

		SyneLin.Connections.Model.IPlate mainPlate;
		public SyneLin.Connections.Model.IPlate MainPlate 
		{ 
			get { return (mainPlate == null) ? mainPlate = EvaluateValue<SyneLin.Connections.Model.IPlate>(OprInternal.MainPlate) : mainPlate; } 
		}

		public IWeldDataParam FlangesWeld { get; private set; }
		public IWeldDataParam WebWeld { get; private set; }
		public IWeldDataParam ShearLugWeld { get; private set; }

  	public SyneLin.Connections.Data.DefinedBy DefinedBy { get { return OprInternal.DefinedBy; } set { OprInternal.DefinedBy = value; } }

		/// <summary>
		/// Passed straight through with no copy or length check, so callers share the underlying
		/// sequence.
		/// </summary>
		public IEnumerable<double> CoordSystem 
		{ 
			get { return OprInternal.CoordSystem; } 
			set { OprInternal.CoordSystem = value; } 
		}
  }
}
