/*
 * Wraps a rib's connection data for the script engine, giving it the IRibParam view of a RibData
 * record. Most properties read and write the record's fields directly and hold no copy, so a set
 * is seen at once by any other code sharing the same RibData. The three references to other model
 * objects are resolved through the base class's EvaluateValue and kept in private fields. The weld
 * settings are wrapped once, at construction, in a WeldDataWrp that shares the same engine.
 */
namespace SyneLin.Connections.Wrapper {
    public class RibParamWrp :ConnectionParamWrapper<Data.RibData>, IRibParam, Data.IConnectionPartData {

        public RibParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.RibData data) : base(engine, data) {
            // The weld wrapper is created only when the record has weld data; otherwise the field
            // stays null and Weld returns null. It is built once here, so replacing data.Weld
            // afterwards is not reflected by Weld.
            if (data.Weld != null) {
                weld = new WeldDataWrp(engine, data.Weld);
            }
            Init();
        }
        public double Thickness {
            get { return Data.Thickness; }
            set { Data.Thickness = value; }
        }

        public string PlateMaterialName {
            get { return Data.PlateMaterialName; }
            set { Data.PlateMaterialName = value; }
        }

        /// <summary>
        /// The getter hands back the record's own list object rather than a copy, so adding or
        /// removing items through it changes Data.ShapeData directly.
        /// </summary>
        public System.Collections.Generic.IList<Data.PlateEditor.PlateEditorData> ShapeData
        {
            get { return Data.ShapeData; }
            set { Data.ShapeData = value; }
        }

        public int OperationId
        {
            get { return Data.OperationId; }
            set { Data.OperationId = value; }
        }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public bool IsActive
        {
            get { return Data.IsActive; }
            set { Data.IsActive = value; }
        }

        public double Width
        {
            get { return Data.Width; }
            set { Data.Width = value; }
        }

        public double Height
        {
            get { return Data.Height; }
            set { Data.Height = value; }
        }

        public Data.PlateShapeCode ShapeCode
        {
            get { return Data.ShapeCode; }
            set { Data.ShapeCode = value; }
        }

        public double ShapeParam1
        {
            get { return Data.ShapeParam1; }
            set { Data.ShapeParam1 = value; }
        }

        public double ShapeParam2
        {
            get { return Data.ShapeParam2; }
            set { Data.ShapeParam2 = value; }
        }

        public Model.IConnectedBeam SideMember
        {
            get
            {
                // The resolved member is cached on first read, so later changes to
                // Data.SideMember are not seen by this wrapper. A null result is not cached
                // and is evaluated again on the next read.
                if (sideMember == null)
                {
                    sideMember = this.EvaluateValue<Model.IConnectedBeam>(Data.SideMember);
                }

                return sideMember;
            }
        }

        public Model.IPlate SidePlate
        {
            get
            {
                // Same caching as SideMember: resolved once, then stale if Data.SidePlate
                // changes; a null result is re-evaluated each read.
                if (sidePlate == null)
                {
                    sidePlate = this.EvaluateValue<Model.IPlate>(Data.SidePlate);
                }

                return sidePlate;
            }
        }

        public Model.IConnectionPart BottomPlate
        {
            get
            {
                // BottomPlate uses the same lazy caching as SideMember and SidePlate, with its own
                // field, so each of the three is resolved independently on its first non-null
                // read.
                if (this.bottomPlate == null)
                {
                    this.bottomPlate = this.EvaluateValue<Model.IConnectionPart>(Data.BottomPlate);
                }

                return this.bottomPlate;
            }
        }

        public double Offset
        {
            get { return Data.Offset; }
            set { Data.Offset = value; }
        }

        /// <summary>
        /// The count is stored as given, with no range check here; zero or negative values pass
        /// through unchanged.
        /// </summary>
        public int NumberOfRibs
        {
            get { return Data.NumberOfRibs; }
            set { Data.NumberOfRibs = value; }
        }

        public double Delta
        {
            get { return Data.Delta; }
            set { Data.Delta = value; }
        }

        public Data.PlateSideCode SideCode
        {
            get { return Data.SideCode; }
            set { Data.SideCode = value; }
        }

        public Data.PositionCode Placement
        {
            get { return Data.Placement; }
            set { Data.Placement = value; }
        }

        /// <summary>
        /// This is a plain integer code with no validation in the wrapper; whatever value is set is
        /// written straight to the record.
        /// </summary>
        public int IncludeFirstCode
        {
            get { return Data.IncludeFirstCode; }
            set { Data.IncludeFirstCode = value; }
        }

        public double FirstRibAzimuth
        {
            get { return Data.FirstRibAzimuth; }
            set { Data.FirstRibAzimuth = value; }
        }

        public double RibAngle
        {
            get { return Data.RibAngle; }
            set { Data.RibAngle = value; }
        }

        public int RadialRibCount
        {
            get { return Data.RadialRibCount; }
            set { Data.RadialRibCount = value; }
        }

        /// <summary>
        /// The weld property is read-only: callers can change the settings inside the returned
        /// wrapper, but they cannot swap in a different one.
        /// </summary>
        public IWeldDataParam Weld
        {
            get { return this.weld; }
        }

        public bool IsLastRib
        {
            get { return Data.IsLastRib; }
            set { Data.IsLastRib = value; }
        }

        /// <summary>
        /// These three cache fields are written only by their property getters, and nothing in the
        /// class clears them once they hold a value.
        /// </summary>
        private SyneLin.Connections.Model.IConnectedBeam sideMember;

        private SyneLin.Connections.Model.IPlate sidePlate;

        private SyneLin.Connections.Model.IConnectionPart bottomPlate;

        private IWeldDataParam weld;
    }
}
