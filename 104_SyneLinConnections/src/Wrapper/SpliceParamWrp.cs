/*
 * Wraps a SpliceData record for script code as an ISpliceParam and also implements
 * IConnectionPartData. Scalar settings such as thickness, offsets, the backing-plate values and
 * gap pass straight through to Data, so setting them edits the record. The optional weld,
 * anchoring and fastening sections are wrapped once in the constructor when present. References to
 * members, the connected plate and an existing splice are evaluated through EvaluateValue on first
 * read and cached in private fields.
 */
namespace SyneLin.Connections.Wrapper
{
  public class SpliceParamWrp : ConnectionParamWrapper<SyneLin.Connections.Data.SpliceData>, ISpliceParam, SyneLin.Connections.Data.IConnectionPartData
  {
    /// <summary>
    /// The nested wrappers share this wrapper's engine. A section missing from data leaves its
    /// property null, since the private setters are not called again.
    /// </summary>
    public SpliceParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.SpliceData data) : base(engine, data)
    {
			if (data.Weld != null) this.Weld = new WeldDataWrp(engine, data.Weld);
			if (data.TransversalWeld != null) this.TransversalWeld = new WeldDataWrp(engine, data.TransversalWeld);
			if (data.Anchoring != null) this.Anchoring = new AnchoringParamWrp(engine, data.Anchoring);
			if (data.Fastening != null) this.Fastening = new FasteningParamWrp(engine, data.Fastening);

			// Init runs only after the nested wrappers are assigned, so they are already in place
			// when it is called.
			this.Init();
    }

    public double Thickness { get { return Data.Thickness; } set { Data.Thickness = value; } }

    public string PlateMaterialName { get { return Data.PlateMaterialName; } set { Data.PlateMaterialName = value; } }

    public System.Collections.Generic.IList<SyneLin.Connections.Data.PlateEditor.PlateEditorData> ShapeData { get { return Data.ShapeData; } set { Data.ShapeData = value; } }

		public int OperationId { get { return Data.OperationId; } set { Data.OperationId = value; } }
		public string Name { get { return Data.Name; } set { Data.Name = value; } }
		public bool IsActive { get { return Data.IsActive; } set { Data.IsActive = value; } }

		/// <summary>
		/// Backing field for Member; null marks it as not yet resolved, so a reference that
		/// evaluates to null is looked up again on every read.
		/// </summary>
		SyneLin.Connections.Model.IConnectedBeam member;
		public SyneLin.Connections.Model.IConnectedBeam Member 
		{ 
      // Once cached, this beam is returned even if Data.Member is later replaced, so the wrapper
      // reflects the reference as it stood at its first non-null read.
      get { return (member == null) ? member = EvaluateValue<SyneLin.Connections.Model.IConnectedBeam>(Data.Member) : member; } 
		}

		SyneLin.Connections.Model.IConnectedBeam member2;
		public SyneLin.Connections.Model.IConnectedBeam Member2 
		{ 
      get { return (member2 == null) ? member2 = EvaluateValue<SyneLin.Connections.Model.IConnectedBeam>(Data.Member2) : member2; } 
		}

		SyneLin.Connections.Model.IConnectionPart connectedPlate;
		public SyneLin.Connections.Model.IConnectionPart ConnectedPlate 
		{ 
      // ConnectedPlate and ExistingSplice resolve to the broader IConnectionPart rather than
      // IPlate, with the same cache-on-first-non-null behaviour.
      get { return (connectedPlate == null) ? connectedPlate = EvaluateValue<SyneLin.Connections.Model.IConnectionPart>(Data.ConnectedPlate) : connectedPlate; } 
		}

		public SyneLin.Connections.Data.ConnectedToType ConnectedTo { get { return Data.ConnectedTo; } set { Data.ConnectedTo = value; } }

    /// <summary>
    /// The width properties map to the record's B1 and B2 fields under other names; scripts see
    /// BeamWidth1 and BeamWidth2.
    /// </summary>
    public double BeamWidth1 { get { return Data.B1; } set { Data.B1 = value; } }

    public double BeamWidth2 { get { return Data.B2; } set { Data.B2 = value; } }

		public double Offset1 { get { return Data.Offset1; } set { Data.Offset1 = value; } }
		public double Offset2 { get { return Data.Offset2; } set { Data.Offset2 = value; } }
		public double TopOfSteelOffset { get { return Data.TopOfSteelOffset; } set { Data.TopOfSteelOffset = value; } }

		public double Height { get { return Data.Height; } set { Data.Height = value; } }

		public SyneLin.Connections.Data.PlateSideCode NewSplicePosition { get { return Data.NewSplicePosition; } set { Data.NewSplicePosition = value; } }

		SyneLin.Connections.Model.IConnectionPart existingSplice;
		public SyneLin.Connections.Model.IConnectionPart ExistingSplice 
		{ 
    	get { return (existingSplice == null) ? existingSplice = EvaluateValue<SyneLin.Connections.Model.IConnectionPart>(Data.ExistingSplice) : existingSplice; } 
		}

		public bool IsSymmetrical { get { return Data.IsSymmetrical; } set { Data.IsSymmetrical = value; } }

		public SyneLin.Connections.Data.ConnectionType ConnectionType { get { return Data.ConnectionType; } set { Data.ConnectionType = value; } }


		public IWeldDataParam Weld { get; private set; }

		public IWeldDataParam TransversalWeld { get; private set; }

		public IAnchoring Anchoring { get; private set; }

		public IFastening Fastening { get; private set; }

		/// <summary>
		/// The three backing-plate values are stored independently; nothing here ties the thickness
		/// or offset to IsBackingPlate being true.
		/// </summary>
		public bool IsBackingPlate { get { return Data.IsBackingPlate; } set { Data.IsBackingPlate = value; } }
		public double BackingPlateThickness { get { return Data.BackingPlateThickness; } set { Data.BackingPlateThickness = value; } }
		public double BackingPlateOffset { get { return Data.BackingPlateOffset; } set { Data.BackingPlateOffset = value; } }

    public SyneLin.OpenModel.Parameters.PositionRelatedTo PositionRelatedTo { get { return Data.PositionRelatedTo; } set { Data.PositionRelatedTo = value; } }
    /// <summary>
    /// Gap, like the other scalars, is stored and returned exactly as given, with no conversion on
    /// either get or set.
    /// </summary>
    public double Gap { get { return Data.Gap; } set { Data.Gap = value; } }
}
}
