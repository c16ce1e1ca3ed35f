/*
 * Presents one added member, held as an IAddedMemberParam, through the segment, beam-property and
 * connection-part interfaces. Most getters read a value from that parameter through a static
 * reader, and others return fixed values. The subclass supplies the direction vector, the rigid
 * link point and RotationRx. Every setter declared here except those of the two angles throws the
 * exception that StillPlaceholder.Invoke returns, so callers can only read values through these
 * interfaces. Apart from the parameter, the two angles are the only state the instance keeps.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Data;
namespace Singletons
{
    /// <summary>
    /// Abstract, so each concrete kind of connection part decides how RotationRx, DirectionVector
    /// and RigidLinkPoint are obtained, while the shared mapping from the parameter stays here.
    /// </summary>
    abstract class ConnectionPartAdapter : ICreateSegmentParam, IBeamProperties, IConnectionPartData
    {
        /// <summary>
        /// The only source object for the getters below; it is protected so subclasses can derive
        /// their direction and rigid link point from the same member.
        /// </summary>
        protected IAddedMemberParam AddedMemberParam;
        /// <summary>
        /// Backing fields for AngleAlpha and AngleBeta; they start at 0 until a caller assigns
        /// them.
        /// </summary>
        double angleAlpha;
        double angleBeta;
        internal ConnectionPartAdapter(IAddedMemberParam AddedMemberParam)
        {
            this.AddedMemberParam = AddedMemberParam;
        }
        public int OperationId
        {
            get
            {
                // Adds 1 << 30 (1073741824) to the value that is read, so a read value of 5 yields
                // 1073741829; read values above 1073741823 would go past int.MaxValue.
                return SharedHolder128.Read(AddedMemberParam) + (1 << 30);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public string Name
        {
            get
            {
                return SharedHolder094.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public string OriginalModelId
        {
            get
            {
                return SingletonHolder07510.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public string CrossSectionType
        {
            get
            {
                return InstanceHolder1253.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double CssWidth
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double CssHeight
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double FlangeThickness
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double WebThickness
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        /// <summary>
        /// No material name is provided; callers receive null rather than an empty string.
        /// </summary>
        public string MaterialName
        {
            get
            {
                return null;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        /// <summary>
        /// Both accessors are left to the subclass, so unlike the setters declared here, a
        /// RotationRx setter may accept values.
        /// </summary>
        public abstract double RotationRx
        {
            get;
            set;
        }
        /// <summary>
        /// Read once per DirVect getter, so each component reflects the subclass's vector at the
        /// moment it is requested.
        /// </summary>
        protected abstract Vector3D DirectionVector
        {
            get;
        }
        public double InsertPointOnRefLine
        {
            get
            {
                // Returns 0 if either test passes: the first checks the divisor at a tolerance of
                // 1e-09 (the same check as in ValidatePlateConnection), and the second compares
                // the numerator with the divisor at 1e-06.
                if (DoubleComparer.Invoke(SingletonHolder0819.Invoke(this), 1e-09) || SingletonHolder1163.Invoke(SingletonHolder0864.Read(AddedMemberParam), SingletonHolder0819.Invoke(this), 1e-06))
                {
                    return 0;
                }
                // Otherwise the result is the ratio of the two values: a numerator of 250 over a
                // divisor of 1000 gives 0.25. The numerator is the same value that forms the first
                // term of Length.
                return SingletonHolder0864.Read(AddedMemberParam) / SingletonHolder0819.Invoke(this);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double RigidLinkX
        {
            get
            {
                // Each rigid link coordinate re-reads the subclass's RigidLinkPoint, so the three
                // values come from three separate evaluations of that property.
                return SharedHolder068.Read(RigidLinkPoint);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double RigidLinkY
        {
            get
            {
                return DoubleNegate.Read(RigidLinkPoint);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double RigidLinkZ
        {
            get
            {
                return SingletonHolder068.Read(RigidLinkPoint);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public PlacementDefinitionType PlacementDefinition
        {
            get
            {
                // Always DirectionVector, which matches the DirVectX, DirVectY and DirVectZ
                // components that this class exposes.
                return PlacementDefinitionType.DirectionVector;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double LCSYVectX
        {
            get
            {
                // The six LCS components are read one by one from the parameter; they are not
                // built from DirectionVector.
                return Sentinel127.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double LCSYVectY
        {
            get
            {
                return LcsyVectorYReader.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double LCSYVectZ
        {
            get
            {
                return BarePlaceholder.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double LCSZVectX
        {
            get
            {
                return LcszVectorXReader.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double LCSZVectY
        {
            get
            {
                return InstanceHolder1199.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double LCSZVectZ
        {
            get
            {
                return SingletonHolder0946.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double DirVectX
        {
            get
            {
                // A property cannot be passed by ref, so the vector is first copied into a local;
                // any change the call makes to that local does not reach the subclass's property.
                Vector3D _sLCSY = DirectionVector;
                return Holder65.Invoke(ref _sLCSY);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double DirVectY
        {
            get
            {
                Vector3D _sLCSY = DirectionVector;
                return SingletonHolder03210.Invoke(ref _sLCSY);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double DirVectZ
        {
            get
            {
                Vector3D _sLCSY = DirectionVector;
                return VectorNormalizer.Invoke(ref _sLCSY);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double AngleAlpha
        {
            get
            {
                // Plain stored values, with no check on range or unit; what is assigned here is
                // what later reads return.
                return angleAlpha;
            }
            set
            {
                angleAlpha = value;
            }
        }
        public double AngleBeta
        {
            get
            {
                return angleBeta;
            }
            set
            {
                angleBeta = value;
            }
        }
        public double EccentricityBeginX
        {
            get
            {
                // All six eccentricities are fixed at 0 for both ends of the segment.
                return 0;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double EccentricityBeginY
        {
            get
            {
                return 0;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double EccentricityBeginZ
        {
            get
            {
                return 0;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double EccentricityEndX
        {
            get
            {
                return 0;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double EccentricityEndY
        {
            get
            {
                return 0;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double EccentricityEndZ
        {
            get
            {
                return 0;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double Length
        {
            get
            {
                // Adds two values read from the parameter, for example 300 and 700 give 1000. The
                // first term is also the numerator in InsertPointOnRefLine.
                return SingletonHolder0864.Read(AddedMemberParam) + SecondLengthReader.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public int SupportCode
        {
            get
            {
                // Always 0.
                return 0;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public SyneLin.Connections.Model.BeamSegmentEndFlags SegmentEndBehavior
        {
            get
            {
                // Both segment ends always report AllDirActive.
                return SyneLin.Connections.Model.BeamSegmentEndFlags.AllDirActive;
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double TheoreticalLengthY
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public double TheoreticalLengthZ
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public bool MirrorZ
        {
            get
            {
                // The two mirror flags are read straight from the parameter, with no change to the
                // value.
                return SingletonHolder1084.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public bool MirrorY
        {
            get
            {
                return MenuBuilder.Read(AddedMemberParam);
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        /// <summary>
        /// Virtual, so a subclass can add its own checks to this one.
        /// </summary>
        internal virtual void ValidatePlateConnection()
        {
            // Throws when the value read from the parameter is not an IPlate, which includes null
            // because `is` is false for null. It also throws when the 1e-09 test on the same value
            // used as the divisor in InsertPointOnRefLine passes.
            if (!(InstanceHolder0719.Read(AddedMemberParam) is SyneLin.Connections.Model.IPlate) || DoubleComparer.Invoke(SingletonHolder0819.Invoke(this), 1e-09))
            {
                throw SingletonHolder0024.Invoke(Sentinel143.Invoke());
            }
        }
        /// <summary>
        /// Supplied by each subclass and read by RigidLinkX, RigidLinkY and RigidLinkZ.
        /// </summary>
        protected abstract IPoint3D RigidLinkPoint
        {
            get;
        }
        public System.Windows.Media.Media3D.Vector3D GetDirVector()
        {
            // Builds a WPF Media3D vector, a different type from the GALVENO Vector3D used by
            // DirectionVector, from three values that are each computed from this instance.
            return new System.Windows.Media.Media3D.Vector3D(InstanceHolder1046.Invoke(this), SingletonHolder0137.Invoke(this), UmberDyer.Invoke(this));
        }
        public double ForceAbsPosition
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public ForcesIn ForceIn
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
            set
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public bool IsActive
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public SyneLin.Connections.Data.AlignmentType Alignment
        {
            get
            {
                // Fixed at None, so no plate alignment is reported for the part.
                return SyneLin.Connections.Data.AlignmentType.None;
            }
        }
        public int AlignedPlateIndex
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public SyneLin.Connections.Data.PlateIndexOfMember AlignedToPlate
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public SyneLin.Connections.Data.PlateSideCode AlignedPlateSide
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
        }
        public SyneLin.Connections.Data.PlateSideCode AlignedToPlateSide
        {
            get
            {
                throw StillPlaceholder.Invoke();
            }
        }
    }
}
