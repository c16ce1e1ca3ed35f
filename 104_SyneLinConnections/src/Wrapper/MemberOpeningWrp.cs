/*
 * Presents a MemberOpeningData record to the connection script engine as both a member-opening and
 * a plate-opening parameter object. Most properties pass reads and writes straight through to the
 * data object or its Details. Member and Plate are resolved through the engine on first read and
 * then cached. The stiffener weld wrapper is built once in the constructor, and only when the data
 * already holds a weld.
 */
namespace SyneLin.Connections.Wrapper
{
    using SyneLin.Connections.Model;

    using SyneLin.Connections.Data;

    public partial class MemberOpeningWrp : ConnectionParamWrapper<MemberOpeningData>, IMemberOpeningParam, IPlateOpeningParam
    { 
        /// <summary>
        /// Cache for the resolved member. A null value means it has not been evaluated yet, so if
        /// EvaluateValue returns null it is evaluated again on the next read.
        /// </summary>
        private IConnectedBeam member = null;
        private IPlate plate = null;
        /// <summary>
        /// Assigned only in the constructor. It stays null when the data has no stiffener weld.
        /// </summary>
        private IWeldDataParam weldingStiffenerWeld = null;

        public MemberOpeningWrp(IConnectionScriptEngine engine, MemberOpeningData data) : base(engine, data)
        {
            // The weld wrapper is created once here, so a weld assigned to
            // Data.Details.OpeningStiffenerWeld later is not picked up by OpeningStiffenerWeld.
            if (data.Details.OpeningStiffenerWeld != null)
            {
                weldingStiffenerWeld = new WeldDataWrp(engine, data.Details.OpeningStiffenerWeld);
            }

            // Init runs after the weld wrapper is assigned, so anything it reads through
            // OpeningStiffenerWeld already sees it.
            Init();

        }

        /// <summary>
        /// Evaluated from Data.Member through the engine on the first read and reused afterwards.
        /// Changing Data.Member after that read does not change the returned object.
        /// </summary>
        public IConnectedBeam Member
        {
            get
            {
                if (member==null)
                {
                    member =EvaluateValue<IConnectedBeam>(Data.Member);
                }
                return member;
            }
        }

        /// <summary>
        /// Uses the same lazy, cached resolution as Member, but from Data.Plate.
        /// </summary>
        public IPlate Plate
        {
            get
            {
                if (plate==null)
                {
                    plate =EvaluateValue<IPlate>(Data.Plate);
                }
                return plate;
            }
        }


        /// <summary>
        /// From here on, most properties copy values to and from Data unchanged and without checks,
        /// so a write updates the underlying MemberOpeningData at once.
        /// </summary>
        public int RelativePointCode
        {
            get { return Data.RelativePointCode; }
            set { Data.RelativePointCode = value; }
        }

        public double OffsetX
        {
            get { return Data.OffsetX; }
            set { Data.OffsetX = value; }
        }

        public double DeltaX
        {
            get { return Data.DeltaX; }
            set { Data.DeltaX = value; }
        }

        public int CountX
        {
            get { return Data.CountX; }
            set { Data.CountX = value; }
        }

        public double OffsetY
        {
            get { return Data.OffsetY; }
            set { Data.OffsetY = value; }
        }

        public int ShapeCode
        {
            get { return Data.ShapeCode; }
            set { Data.ShapeCode = value; }
        }

        public double Param1
        {
            get { return Data.Param1; }
            set { Data.Param1 = value; }
        }

        public double Param2
        {
            get { return Data.Param2; }
            set { Data.Param2 = value; }
        }

        public double Param3
        {
            get { return Data.Param3; }
            set { Data.Param3 = value; }
        }

        public string Param11
        {
            get { return Data.Param11; }
            set { Data.Param11 = value; }
        }

        public string Param12
        {
            get { return Data.Param12; }
            set { Data.Param12 = value; }
        }

        public int Param21
        {
            get { return Data.Param21; }
            set { Data.Param21 = value; }
        }


        /// <summary>
        /// The stiffener settings are stored on Data.Details rather than directly on Data.
        /// </summary>
        public bool OpeningStiffener
        {
            get { return Data.Details.OpeningStiffener; }
            set { Data.Details.OpeningStiffener = value; }
        }

        public double OpeningStiffenerWidth
        {
            get { return Data.Details.OpeningStiffenerWidth; }
            set { Data.Details.OpeningStiffenerWidth = value; }
        }

        public double OpeningStiffenerThickness
        {
            get { return Data.Details.OpeningStiffenerThickness; }
            set { Data.Details.OpeningStiffenerThickness = value; }
        }

        public string OpeningStiffenerMaterialName
        {
            get { return Data.Details.OpeningStiffenerMaterialName; }
            set { Data.Details.OpeningStiffenerMaterialName = value; }
        }

        public string OpeningStiffenerEdgeIndexes
        {
            get { return Data.Details.OpeningStiffenerEdgeIndexes; }
            set { Data.Details.OpeningStiffenerEdgeIndexes = value; }
        }

        /// <summary>
        /// Has no setter. It returns the wrapper built in the constructor, or null when the data
        /// had no stiffener weld at construction.
        /// </summary>
        public IWeldDataParam OpeningStiffenerWeld
        {
            get
            {
                return weldingStiffenerWeld;
            }
        }

        /// <summary>
        /// Rotation and the properties below go back to reading and writing Data itself, not
        /// Details.
        /// </summary>
        public double Rotation
        {
            get { return Data.Rotation; }
            set { Data.Rotation = value; }
        }

        public PositionCode PositionCode
        {
            get { return Data.PositionCode; }
            set { Data.PositionCode = value; }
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
    }
}
