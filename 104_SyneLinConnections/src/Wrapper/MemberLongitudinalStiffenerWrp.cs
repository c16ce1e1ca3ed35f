/*
 * Wraps two connection-operation data records, a longitudinal stiffener on a member and a member
 * or plate cut, so that script code can read and set their values through parameter interfaces.
 * Most properties pass straight through to the wrapped Data object, so a write lands in the data
 * at once. References to other parts, members and plates, are held in the data as values that each
 * wrapper resolves through EvaluateValue on first read and then caches in a field. Weld settings
 * are wrapped once in the constructor, before Init runs, and only when the data carries them.
 */
namespace SyneLin.Connections.Wrapper
{
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Data.PlateEditor;
    using SyneLin.Connections.Model;
    using SyneLin.GeometricItems;
    using System.Collections.Generic;
    using System.Windows.Media.Media3D;

    /// <summary>
    /// Exposes a longitudinal stiffener's shape, placement, weld and offset values; only LocMember
    /// and LocPlate do more than forward to Data.
    /// </summary>
    public class MemberLongitudinalStiffenerWrp :
    ConnectionParamWrapper<MemberLongitudinalStiffenerData>,
    IMemberLongitudinalStiffenerParam
    {
        #region Fields

        /// <summary>
        /// Cache for the resolved LocMember; null means it has not been resolved yet, or that
        /// resolution gave null, in which case the next read evaluates again.
        /// </summary>
        private IConnectedBeam includedMember;
        private IConnectionPart includedPlate;

        /// <summary>
        /// Set only in the constructor, so it stays null when the data had no weld, and a Data.Weld
        /// assigned later is not picked up.
        /// </summary>
        private IWeldDataParam weld;

        #endregion

        #region Constructors

        public MemberLongitudinalStiffenerWrp(IConnectionScriptEngine engine, MemberLongitudinalStiffenerData data) : base(engine, data)
        {
            // The weld wrapper is built before Init is called, so it already exists whenever Init
            // runs.
            if (data.Weld != null)
            {
                this.weld = new WeldDataWrp(engine, data.Weld);
            }

            this.Init();
        }

        #endregion

        #region Properties

        public PlateShapeCode Shape { get => this.Data.Shape; set => this.Data.Shape = value; }

        public double ShapeParam1 { get => this.Data.ShapeParam1; set => this.Data.ShapeParam1 = value; }
        public double ShapeParam2 { get => this.Data.ShapeParam2; set => this.Data.ShapeParam2 = value; }
        public double ShapeParam3 { get => this.Data.ShapeParam3; set => this.Data.ShapeParam3 = value; }
        public double ShapeParam4 { get => this.Data.ShapeParam4; set => this.Data.ShapeParam4 = value; }

        public Region CustomGeometry { get => this.Data.CustomGeometry; set => this.Data.CustomGeometry = value; }

        public IEnumerable<double> CoordSystem { get => this.Data.CoordSystem; set => this.Data.CoordSystem = value; }
        public PlateRelatedTo LocRelatedTo { get => this.Data.LocRelatedTo; set => this.Data.LocRelatedTo = value; }
        public Point3D LocJointPoint { get => this.Data.LocJointPoint; set => this.Data.LocJointPoint = value; }
        public Point3D LocJointRotation { get => this.Data.LocJointRotation; set => this.Data.LocJointRotation = value; }

        /// <summary>
        /// Read-only: the script engine resolves the member from Data.LocMember on first access,
        /// and the result is reused afterwards, so changing Data.LocMember after that does not
        /// change what this returns.
        /// </summary>
        public IConnectedBeam LocMember
        {
            get
            {
                if (this.includedMember == null)
                {
                    this.includedMember = this.EvaluateValue<IConnectedBeam>(this.Data.LocMember);
                }

                return this.includedMember;
            }
        }

        /// <summary>
        /// Resolved and cached the same way as LocMember, but evaluated as a connection part rather
        /// than a beam.
        /// </summary>
        public IConnectionPart LocPlate
        {
            get
            {
                if (this.includedPlate == null)
                {
                    this.includedPlate = this.EvaluateValue<IConnectionPart>(this.Data.LocPlate);
                }

                return this.includedPlate;
            }
        }

        public ConnectionPartType LocType { get => this.Data.LocType; set => this.Data.LocType = value; }
        public PositionCode LocLocation { get => this.Data.LocLocation; set => this.Data.LocLocation = value; }

        public double LocXposition { get => this.Data.LocXposition; set => this.Data.LocXposition = value; }
        public double LocYposition { get => this.Data.LocYposition; set => this.Data.LocYposition = value; }
        public double LocPitch { get => this.Data.LocPitch; set => this.Data.LocPitch = value; }
        public double LocRotation { get => this.Data.LocRotation; set => this.Data.LocRotation = value; }

        public bool LocIsWelded { get => this.Data.LocIsWelded; set => this.Data.LocIsWelded = value; }

        public int PlateEdgeInx { get => this.Data.PlateEdgeInx; set => this.Data.PlateEdgeInx = value; }

        /// <summary>
        /// Returns the same wrapper instance on every read, or null when the data had no weld at
        /// construction.
        /// </summary>
        public IWeldDataParam Weld => this.weld;

        public string OriginalModelId { get => this.Data.OriginalModelId; set => this.Data.OriginalModelId = value; }

        public double Thickness { get => this.Data.Thickness; set => this.Data.Thickness = value; }
        public string PlateMaterialName { get => this.Data.PlateMaterialName; set => this.Data.PlateMaterialName = value; }

        public IList<PlateEditorData> ShapeData { get => this.Data.ShapeData; set => this.Data.ShapeData = value; }

        public int OperationId { get => this.Data.OperationId; set => this.Data.OperationId = value; }

        public string Name { get => this.Data.Name; set => this.Data.Name = value; }
        public bool IsActive { get => this.Data.IsActive; set => this.Data.IsActive = value; }

        public double BeginOffsetX { get => this.Data.BeginOffsetX; set => this.Data.BeginOffsetX = value; }
        public double EndOffsetX { get => this.Data.EndOffsetX; set => this.Data.EndOffsetX = value; }
        public double OffsetY { get => this.Data.OffsetY; set => this.Data.OffsetY = value; }

        #endregion
    }

    /// <summary>
    /// Exposes a cut operation: which member or plate does the cutting, which member or plate is
    /// modified, which side remains, and the cut's welds.
    /// </summary>
    public class MemberCutPlateWrp :
    ConnectionParamWrapper<MemberCutPlateData>,
    IMemberCutPlateParam
    {
        #region Fields

        /// <summary>
        /// Each of these four caches holds a reference resolved from the matching Data value on
        /// first read, and a null cache makes the next read evaluate again.
        /// </summary>
        private IConnectedBeam cuttingMember;
        private IPlate cuttingPlate;
        private IConnectedBeam modifiedMember;
        private IPlate modifiedPlate;

        /// <summary>
        /// Both weld wrappers are built only in the constructor and only when the matching data
        /// entry is non-null, so either one may be null.
        /// </summary>
        private IWeldDataParam weld;
        private IWeldDataParam flangesWeld;

        #endregion

        #region Constructors

        /// <summary>
        /// The two welds are checked independently: data with FlangesWeld but no Weld gives a null
        /// Weld and a wrapped FlangesWeld.
        /// </summary>
        public MemberCutPlateWrp(IConnectionScriptEngine engine, MemberCutPlateData data) : base(engine, data)
        {
            if (data.Weld != null)
            {
                this.weld = new WeldDataWrp(engine, data.Weld);
            }

            if (data.FlangesWeld != null)
            {
                this.flangesWeld = new WeldDataWrp(engine, data.FlangesWeld);
            }

            this.Init();
        }

        #endregion

        #region Properties

        public IConnectedBeam CuttingMember
        {
            get
            {
                if (this.cuttingMember == null)
                {
                    this.cuttingMember = this.EvaluateValue<IConnectedBeam>(this.Data.CuttingMember);
                }

                return this.cuttingMember;
            }
        }

        /// <summary>
        /// Typed as IPlate, unlike LocPlate in the stiffener wrapper, so the engine is asked for a
        /// plate here.
        /// </summary>
        public IPlate CuttingPlate
        {
            get
            {
                if (this.cuttingPlate == null)
                {
                    this.cuttingPlate = this.EvaluateValue<IPlate>(this.Data.CuttingPlate);
                }

                return this.cuttingPlate;
            }
        }

        public PlateSideCode CuttingSurface { get => this.Data.CuttingSurface; set => this.Data.CuttingSurface = value; }

        /// <summary>
        /// ModifiedMember and ModifiedPlate use separate caches, so resolving one does not resolve
        /// the other.
        /// </summary>
        public IConnectedBeam ModifiedMember
        {
            get
            {
                if (this.modifiedMember == null)
                {
                    this.modifiedMember = this.EvaluateValue<IConnectedBeam>(this.Data.ModifiedMember);
                }

                return this.modifiedMember;
            }
        }

        public IPlate ModifiedPlate
        {
            get
            {
                if (this.modifiedPlate == null)
                {
                    this.modifiedPlate = this.EvaluateValue<IPlate>(this.Data.ModifiedPlate);
                }

                return this.modifiedPlate;
            }
        }

        /// <summary>
        /// A plain pass-through like CuttingSurface, so unlike the part references it can be set.
        /// </summary>
        public PlateSideCode RemainingPart { get => this.Data.RemainingPart; set => this.Data.RemainingPart = value; }

        public double Offset { get => this.Data.Offset; set => this.Data.Offset = value; }

        public bool IsWeld { get => this.Data.IsWeld; set => this.Data.IsWeld = value; }

        public IWeldDataParam Weld => this.weld;

        /// <summary>
        /// Null unless the data carried flange weld settings when this wrapper was created.
        /// </summary>
        public IWeldDataParam FlangesWeld => this.flangesWeld;

        public PlateAdjustmentType PlateAdjustment { get => this.Data.PlateAdjustment; set => this.Data.PlateAdjustment = value; }

        public CutMethod Method { get => this.Data.Method; set => this.Data.Method = value; }

        public int OperationId { get => this.Data.OperationId; set => this.Data.OperationId = value; }

        public string Name { get => this.Data.Name; set => this.Data.Name = value; }
        public bool IsActive { get => this.Data.IsActive; set => this.Data.IsActive = value; }

        #endregion
    }
}
