/*
 * Adapts an added-member parameter object to the segment-parameter, beam-property and
 * connection-part interfaces so it can be passed where those are expected. Most getters read
 * straight through to the wrapped object on each access, a few derive a value from it (operation
 * id, length, insert point), and some return fixed values. Every setter throws
 * NotSupportedException except the nine direction and local-axis components. Those nine are copied
 * once in the constructor, and only when the placement is LCS-based, so they do not track later
 * changes to the wrapped object.
 */
using System;
using System.Windows.Media.Media3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// Parameter in and parameter out wrapper proxy class
    /// </summary>
    public sealed class AddedParamWrapperJoint : ICreateSegmentParam, IBeamProperties, Data.IConnectionPartData
    {
        /// <summary>
        /// Direction and local-axis components are kept in this object rather than read from the
        /// wrapped parameter, because they are the only writable members; they stay zero unless the
        /// constructor copies them.
        /// </summary>
        private Double dirVectX;

        private Double dirVectY;

        private Double dirVectZ;

        private Double lcsYVectX;

        private Double lcsYVectY;

        private Double lcsYVectZ;

        private Double lcsZVectX;

        private Double lcsZVectY;

        private Double lcsZVectZ;

        /// <summary>
        /// Backing parameter object that most getters read from each time they are called, without
        /// caching.
        /// </summary>
        private IAddedMemberParam addedMemberParam;

        internal AddedParamWrapperJoint(IAddedMemberParam parAddedMemberParams)
        {
            this.addedMemberParam = parAddedMemberParams;
            // For any placement other than Lcs the vector fields keep their default zero, so
            // GetDirVector then returns a zero vector.
            if (parAddedMemberParams.PlacementDefinition == PlacementDefinitionType.Lcs)
            {
                this.DirVectX = parAddedMemberParams.DirVectX;
                this.DirVectY = parAddedMemberParams.DirVectY;
                this.DirVectZ = parAddedMemberParams.DirVectZ;
                this.LCSYVectX = parAddedMemberParams.LCSYVectX;
                this.LCSYVectY = parAddedMemberParams.LCSYVectY;
                this.LCSYVectZ = parAddedMemberParams.LCSYVectZ;
                this.LCSZVectX = parAddedMemberParams.LCSZVectX;
                this.LCSZVectY = parAddedMemberParams.LCSZVectY;
                this.LCSZVectZ = parAddedMemberParams.LCSZVectZ;
            }
        }

        public Int32 OperationId
        {
            // Adds a fixed constant to the wrapped id, so the value differs from the wrapped
            // operation id; for example, a wrapped id of 5 yields 1073741829.
            get => this.addedMemberParam.OperationId + 1073741824;
            set => throw new NotSupportedException();
        }

        public String Name
        {
            get => this.addedMemberParam.Name;
            set => throw new NotSupportedException();
        }

        public String OriginalModelId
        {
            get => this.addedMemberParam.OriginalModelId;
            set => throw new NotSupportedException();
        }

        public String CrossSectionType
        {
            get => this.addedMemberParam.CrossSectionType;
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Section dimensions are not exposed through this wrapper; both accessors throw, so
        /// callers must not read or write them.
        /// </summary>
        public Double CssWidth { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public Double CssHeight { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public Double FlangeThickness { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public Double WebThickness { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public String MaterialName
        {
            // Returns a constant material name whatever the wrapped parameter holds.
            get => "S 235";
            set => throw new NotSupportedException();
        }

        public Double InsertPointOnRefLine
        {
            // Fraction of the total length taken by the net length, guarded against a near-zero
            // divisor; for example, NetLength 2 and NetLengthOffsetEnd 0.5 give Length 2.5 and a
            // result of 0.8, while a Length below 1E-09 in magnitude gives 0.
            get => Math.Abs(this.Length) < 1E-09 ? 0 : this.addedMemberParam.NetLength / this.Length;
            set => throw new NotSupportedException();
        }

        public Double RigidLinkX
        {
            get => this.addedMemberParam.RigidLinkX;
            set => throw new NotSupportedException();
        }

        public Double RigidLinkY
        {
            get => this.addedMemberParam.RigidLinkY;
            set => throw new NotSupportedException();
        }

        public Double RigidLinkZ
        {
            get => this.addedMemberParam.RigidLinkZ;
            set => throw new NotSupportedException();
        }

        public PlacementDefinitionType PlacementDefinition
        {
            get => this.addedMemberParam.PlacementDefinition;
            set => throw new NotSupportedException();
        }

        public Double DirVectX
        {
            get => this.dirVectX;
            // The setters of the nine vector components only change this wrapper's copy, never the
            // wrapped parameter.
            set => this.dirVectX = value;
        }

        public Double DirVectY
        {
            get => this.dirVectY;
            set => this.dirVectY = value;
        }

        public Double DirVectZ
        {
            get => this.dirVectZ;
            set => this.dirVectZ = value;
        }

        public Double LCSYVectX
        {
            get => this.lcsYVectX;
            set => this.lcsYVectX = value;
        }

        public Double LCSYVectY
        {
            get => this.lcsYVectY;
            set => this.lcsYVectY = value;
        }

        public Double LCSYVectZ
        {
            get => this.lcsYVectZ;
            set => this.lcsYVectZ = value;
        }

        public Double LCSZVectX
        {
            get => this.lcsZVectX;
            set => this.lcsZVectX = value;
        }

        public Double LCSZVectY
        {
            get => this.lcsZVectY;
            set => this.lcsZVectY = value;
        }

        public Double LCSZVectZ
        {
            get => this.lcsZVectZ;
            set => this.lcsZVectZ = value;
        }

        public Double AngleAlpha
        {
            get => this.addedMemberParam.AngleAlpha;
            set => throw new NotSupportedException();
        }

        public Double AngleBeta
        {
            get => this.addedMemberParam.AngleBeta;
            set => throw new NotSupportedException();
        }

        public Double EccentricityBeginX
        {
            get => this.addedMemberParam.EccentricityBeginX;
            set => throw new NotSupportedException();
        }

        public Double EccentricityBeginY
        {
            get => this.addedMemberParam.EccentricityBeginY;
            set => throw new NotSupportedException();
        }

        public Double EccentricityBeginZ
        {
            get => this.addedMemberParam.EccentricityBeginZ;
            set => throw new NotSupportedException();
        }

        public Double EccentricityEndX
        {
            // The end-eccentricity getters read the wrapped parameter's begin-eccentricity values.
            get => this.addedMemberParam.EccentricityBeginX;
            set => throw new NotSupportedException();
        }

        public Double EccentricityEndY
        {
            get => this.addedMemberParam.EccentricityBeginY;
            set => throw new NotSupportedException();
        }

        public Double EccentricityEndZ
        {
            get => this.addedMemberParam.EccentricityBeginZ;
            set => throw new NotSupportedException();
        }

        public Double Length
        {
            // Total length is the net length plus the end offset, and it is the divisor used by
            // InsertPointOnRefLine.
            get => this.addedMemberParam.NetLength + this.addedMemberParam.NetLengthOffsetEnd;
            set => throw new NotSupportedException();
        }

        public Double RotationRx
        {
            get => this.addedMemberParam.RotationRx;
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Support code, segment-end behaviour and alignment are fixed values rather than forwarded
        /// ones: 0, all directions active, and no alignment.
        /// </summary>
        public Int32 SupportCode { get => 0; set => throw new NotSupportedException(); }

        public Model.BeamSegmentEndFlags SegmentEndBehavior
        {
            get
            {
                return Model.BeamSegmentEndFlags.AllDirActive;
            }

            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Theoretical buckling lengths are unavailable here; reading or writing either one throws.
        /// </summary>
        public Double TheoreticalLengthY { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public Double TheoreticalLengthZ { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public bool MirrorZ
        {
            get => this.addedMemberParam.MirrorZ;
            set => throw new NotSupportedException();
        }

        public bool MirrorY
        {
            get => this.addedMemberParam.MirrorY;
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Builds the vector from the stored components, so it reflects any values set after
        /// construction.
        /// </summary>
        public Vector3D GetDirVector() => new Vector3D(this.DirVectX, this.DirVectY, this.DirVectZ);

        /// <summary>
        /// Force position, force input, activity flag and plate-alignment details all throw on
        /// read, so code handling this wrapper must not query them.
        /// </summary>
        public Double ForceAbsPosition { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public ForcesIn ForceIn { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public bool IsActive => throw new NotSupportedException();

        public AlignmentType Alignment => AlignmentType.None;

        public int AlignedPlateIndex => throw new NotSupportedException();

        public PlateIndexOfMember AlignedToPlate => throw new NotSupportedException();

        public PlateSideCode AlignedPlateSide => throw new NotSupportedException();

        public PlateSideCode AlignedToPlateSide => throw new NotSupportedException();

        public MemberRelatedTo LocRelatedTo
        {
            // Read-only like the other forwarded properties: the value comes from the wrapped
            // parameter and assigning it throws.
            get => this.addedMemberParam.LocRelatedTo;
            set => throw new NotSupportedException();
        }
    }
}
