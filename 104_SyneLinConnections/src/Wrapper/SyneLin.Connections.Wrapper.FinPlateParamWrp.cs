namespace SyneLin.Connections.Wrapper
{
    using System.Collections.Generic;

    using SyneLin.Connections.Data;
    using SyneLin.Connections.Data.PlateEditor;
    using SyneLin.Connections.Model;
    using SyneLin.OpenModel.Parameters;

    /// <summary>
    /// The fin plate parameter wrapper.
    /// </summary>
    public class FinPlateParamWrp : ConnectionParamWrapper<FinPlateData>, IFinPlateParam, IConnectionPartData
    {
        /// <summary>
        /// Cache for the linked members, filled on first read by the getters below and never
        /// cleared, so a later change to the stored reference is not seen by this wrapper.
        /// </summary>
        private IConnectedBeam relatedMemberValue;
        private IConnectedBeam member1Value;
        private IConnectionPart member1PartValue;
        /// <summary>
        /// Sub-wrappers built once in the constructor; they stay null when the matching data part
        /// was null at that time and are not created later.
        /// </summary>
        private IWeldDataParam memberWeld;
        private IWeldDataParam memberFlanges;
        private IWeldDataParam plateWeld;
        private IAnchoring anchoring;
        private IFastening fastening;

        /// <summary>
        /// Initializes a new instance of the <see cref="FinPlateParamWrp"/> class.
        /// </summary>
        /// <param name="engine">Script engine.</param>
        /// <param name="data">The fin plate data.</param>
        public FinPlateParamWrp(IConnectionScriptEngine engine, FinPlateData data)
            : base(engine, data)
        {
            // Each optional part is wrapped only when present, so scripts read null for a missing
            // weld, anchoring or fastening.
            if (data.MemberWeld != null)
            {
                this.memberWeld = new WeldDataWrp(engine, data.MemberWeld);
            }

            if (data.MemberFlangesWeld != null)
            {
                this.memberFlanges = new WeldDataWrp(engine, data.MemberFlangesWeld);
            }

            if (data.PlateWeld != null)
            {
                this.plateWeld = new WeldDataWrp(engine, data.PlateWeld);
            }

            if (data.Anchoring != null)
            {
                this.anchoring = new AnchoringParamWrp(engine, data.Anchoring);
            }

            if (data.Fastening != null)
            {
                this.fastening = new FasteningParamWrp(engine, data.Fastening);
            }

            // Called last, after the sub-wrappers exist, so parameter loading runs on a fully
            // built wrapper.
            this.Init();
        }

        /// <summary>
        /// Gets or sets the value of thickness.
        /// </summary>
        public double Thickness
        {
            // Plain pass-through: writes go straight to the stored data with no range check, so a
            // zero or negative thickness is stored as given.
            get { return this.Data.Thickness; }
            set { this.Data.Thickness = value; }
        }

        /// <summary>
        /// Gets or sets the material name of plate.
        /// </summary>
        public string PlateMaterialName
        {
            get { return this.Data.PlateMaterialName; }
            set { this.Data.PlateMaterialName = value; }
        }

        /// <summary>
        /// Gets or sets the shape data.
        /// </summary>
        public IList<PlateEditorData> ShapeData
        {
            // Returns the stored list itself, so scripts that add or remove items change the
            // stored shape data directly.
            get { return this.Data.ShapeData; }
            set { this.Data.ShapeData = value; }
        }

        /// <summary>
        /// Gets or sets the id of operation.
        /// </summary>
        public int OperationId
        {
            get { return this.Data.OperationId; }
            set { this.Data.OperationId = value; }
        }

        /// <summary>
        /// Gets or sets the name of object.
        /// </summary>
        public string Name
        {
            get { return this.Data.Name; }
            set { this.Data.Name = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether value is active or inactive.
        /// </summary>
        public bool IsActive
        {
            get { return this.Data.IsActive; }
            set { this.Data.IsActive = value; }
        }

        /// <summary>
        /// Gets or sets the connection type.
        /// </summary>
        public ConnectionType ConnectionType
        {
            get { return this.Data.ConnectionType; }
            set { this.Data.ConnectionType = value; }
        }

        /// <summary>
        /// Gets or sets the offset top.
        /// </summary>
        /// <value>
        /// The offset top.
        /// </value>
        public double OffsetTop
        {
            // The offsets, gap and overlap are stored as given; no sign or range rule is applied
            // here.
            get { return this.Data.OffsetTop; }
            set { this.Data.OffsetTop = value; }
        }

        /// <summary>
        /// Gets or sets the offset bottom.
        /// </summary>
        /// <value>
        /// The offset bottom.
        /// </value>
        public double OffsetBottom
        {
            get { return this.Data.OffsetBottom; }
            set { this.Data.OffsetBottom = value; }
        }

        /// <summary>
        /// Gets or sets the gap.
        /// </summary>
        /// <value>
        /// The gap.
        /// </value>
        public double Gap
        {
            get { return this.Data.Gap; }
            set { this.Data.Gap = value; }
        }

        /// <summary>
        /// Gets or sets the overlap.
        /// </summary>
        /// <value>
        /// The overlap.
        /// </value>
        public double Overlap
        {
            get { return this.Data.Overlap; }
            set { this.Data.Overlap = value; }
        }

        /// <inheritdoc/>
        public IConnectedBeam RelatedMember => this.relatedMemberValue ?? (this.relatedMemberValue = this.EvaluateValue<IConnectedBeam>(this.Data.RelatedMember));

        /// <inheritdoc/>
        public IConnectedBeam Member1 => this.member1Value ?? (this.member1Value = this.EvaluateValue<IConnectedBeam>(this.Data.Member1));

        /// <summary>
        /// Gets or sets the added member part code.
        /// </summary>
        public AddedMemberPartCode RemainingPart { get => this.Data.RemainingPart; set => this.Data.RemainingPart = value; }

        /// <summary>
        /// Gets the part of the first member.
        /// </summary>
        public IConnectionPart Member1Part => this.member1PartValue ?? (this.member1PartValue = this.EvaluateValue<IConnectionPart>(this.Data.Member1Part));

        /// <summary>
        /// Gets or sets the position code.
        /// </summary>
        public PositionCode PositionCode { get => this.Data.PositionCode; set => this.Data.PositionCode = value; }

        /// <summary>
        /// Gets or sets a value indicating whether gets or sets a value of IsWeld property
        /// </summary>
        public bool IsWeld { get => this.Data.IsWeld; set => this.Data.IsWeld = value; }

        /// <summary>
        /// Gets MemberWeld param
        /// </summary>
        public IWeldDataParam MemberWeld
        {
            // No setter: the weld wrapper is fixed at construction, but its own settings can still
            // be changed through it.
            get { return this.memberWeld; }
        }

        /// <summary>
        /// Gets Member Flanges Weld param
        /// </summary>
        public IWeldDataParam MemberFlangesWeld
        {
            get { return this.memberFlanges; }
        }

        /// <summary>
        /// Gets Plate Weld param
        /// </summary>
        public IWeldDataParam PlateWeld
        {
            get { return this.plateWeld; }
        }

        /// <inheritdoc/>
        public IAnchoring Anchoring
        {
            // Same as the welds: null when the data had no anchoring at construction time.
            get { return this.anchoring; }
        }

        /// <inheritdoc/>
        public IFastening Fastening
        {
            get { return this.fastening; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether whether to notch.
        /// </summary>
        public bool CreateNotch { get => this.Data.CreateNotch; set => this.Data.CreateNotch = value; }

        /// <summary>
        /// Gets or sets notch offset.
        /// </summary>
        public double NotchOffset { get => this.Data.NotchOffset; set => this.Data.NotchOffset = value; }

        /// <summary>
        /// Gets or sets what the position is related to.
        /// </summary>
        public PositionRelatedTo PositionRelatedTo { get => this.Data.PositionRelatedTo; set => this.Data.PositionRelatedTo = value; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        public double Height { get => this.Data.Height; set => this.Data.Height = value; }
    }
}
