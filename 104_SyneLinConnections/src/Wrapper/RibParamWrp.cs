namespace SyneLin.Connections.Wrapper {
    /// <summary>
    /// Script-facing view over a RibData record: plain settings pass straight through to
    /// NativeData, while the referenced members, plates and weld are held as wrapper-side fields.
    /// </summary>
    public class RibParamWrp :ConnectionParamWrapper<Data.RibData>, IRibParam, Data.IConnectionPartData {

        public RibParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.RibData data) : base(engine, data) {
            // A rib without a weld leaves the weld field null, so Weld returns null for it;
            // scripts must check before use.
            if (data.Weld != null) {
                weld = new WeldDataWrp(engine, data.Weld);
            }
            // Attach runs last so the weld wrapper already exists when the instance is attached.
            Init();
        }
        public double Thickness {
            get { return NativeData.Thickness; }
            set { NativeData.Thickness = value; }
        }

        public string PlateMaterialName {
            get { return NativeData.PlateMaterialName; }
            set { NativeData.PlateMaterialName = value; }
        }

        public System.Collections.Generic.IList<Data.PlateEditor.PlateEditorData> ShapeData
        {
            get { return NativeData.ShapeData; }
            set { NativeData.ShapeData = value; }
        }

        public int OperationId
        {
            get { return NativeData.OperationId; }
            set { NativeData.OperationId = value; }
        }

        public string Name
        {
            get { return NativeData.Name; }
            set { NativeData.Name = value; }
        }

        public bool IsActive
        {
            get { return NativeData.IsActive; }
            set { NativeData.IsActive = value; }
        }

        public double Width
        {
            get { return NativeData.Width; }
            set { NativeData.Width = value; }
        }

        public double Height
        {
            get { return NativeData.Height; }
            set { NativeData.Height = value; }
        }

        public Data.PlateShapeCode ShapeCode
        {
            get { return NativeData.ShapeCode; }
            set { NativeData.ShapeCode = value; }
        }

        public double ShapeParam1
        {
            get { return NativeData.ShapeParam1; }
            set { NativeData.ShapeParam1 = value; }
        }

        public double ShapeParam2
        {
            get { return NativeData.ShapeParam2; }
            set { NativeData.ShapeParam2 = value; }
        }

        public Model.IConnectedBeam SideMember
        {
            get
            {
                // The resolved member is cached on first read, so later changes to
                // NativeData.SideMember are not seen by this wrapper. A null result is not cached
                // and is evaluated again on the next read.
                if (sideMember == null)
                {
                    sideMember = this.EvaluateValue<Model.IConnectedBeam>(NativeData.SideMember);
                }

                return sideMember;
            }
        }

        public Model.IPlate SidePlate
        {
            get
            {
                // Same caching as SideMember: resolved once, then stale if NativeData.SidePlate
                // changes; a null result is re-evaluated each read.
                if (sidePlate == null)
                {
                    sidePlate = this.EvaluateValue<Model.IPlate>(NativeData.SidePlate);
                }

                return sidePlate;
            }
        }

        public Model.IConnectionPart BottomPlate
        {
            get
            {
                // Resolved and cached on first read like SideMember; typed as a general connection
                // part rather than a plate.
                if (this.bottomPlate == null)
                {
                    this.bottomPlate = this.EvaluateValue<Model.IConnectionPart>(NativeData.BottomPlate);
                }

                return this.bottomPlate;
            }
        }

        public double Offset
        {
            get { return NativeData.Offset; }
            set { NativeData.Offset = value; }
        }

        public int NumberOfRibs
        {
            get { return NativeData.NumberOfRibs; }
            set { NativeData.NumberOfRibs = value; }
        }

        public double Delta
        {
            get { return NativeData.Delta; }
            set { NativeData.Delta = value; }
        }

        public Data.PlateSideCode SideCode
        {
            get { return NativeData.SideCode; }
            set { NativeData.SideCode = value; }
        }

        public Data.PositionCode Placement
        {
            get { return NativeData.Placement; }
            set { NativeData.Placement = value; }
        }

        /// <summary>
        /// Kept as a raw int code; its values are interpreted by the consumer of RibData, not here.
        /// </summary>
        public int IncludeFirstCode
        {
            get { return NativeData.IncludeFirstCode; }
            set { NativeData.IncludeFirstCode = value; }
        }

        public double FirstRibAzimuth
        {
            get { return NativeData.FirstRibAzimuth; }
            set { NativeData.FirstRibAzimuth = value; }
        }

        public double RibAngle
        {
            get { return NativeData.RibAngle; }
            set { NativeData.RibAngle = value; }
        }

        public int RadialRibCount
        {
            get { return NativeData.RadialRibCount; }
            set { NativeData.RadialRibCount = value; }
        }

        /// <summary>
        /// Read-only and fixed at construction, so a weld added to the data later does not appear
        /// here.
        /// </summary>
        public IWeldDataParam Weld
        {
            get { return this.weld; }
        }

        public bool IsLastRib
        {
            get { return NativeData.IsLastRib; }
            set { NativeData.IsLastRib = value; }
        }

        private SyneLin.Connections.Model.IConnectedBeam sideMember;

        private SyneLin.Connections.Model.IPlate sidePlate;

        private SyneLin.Connections.Model.IConnectionPart bottomPlate;

        private IWeldDataParam weld;
    }
}
