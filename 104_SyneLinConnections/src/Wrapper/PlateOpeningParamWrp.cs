/*
 * Exposes a PlateOpeningData record to the connection script engine through the IPlateOpeningParam
 * interface. Most properties read and write straight through GetData(), so the wrapper keeps no
 * copy of those values. Member and Plate are resolved from the stored data by the inherited
 * EvaluateValue the first time they are read, and the result is cached. The stiffener weld is
 * wrapped once, at construction.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Singletons;
namespace SyneLin.Connections.Wrapper
{
    public class PlateOpeningParamWrp : ConnectionParamWrapper<PlateOpeningData>, IPlateOpeningParam
    {
        /// <summary>
        /// Cache for Member. It stays null until the first read. A null evaluation result leaves it
        /// null, so the next read evaluates again.
        /// </summary>
        private IConnectedBeam m_Member;
        /// <summary>
        /// Cache for Plate. It follows the same lazy, null-retrying rule as m_Member.
        /// </summary>
        private IPlate m_Plate;
        /// <summary>
        /// Set only in the constructor. It stays null when the data carries no weld.
        /// </summary>
        private IWeldDataParam m_OpeningStiffenerWeld;
        public PlateOpeningParamWrp(IConnectionScriptEngine engine, PlateOpeningData data) : base(engine, data)
        {
            // No wrapper is made when the data lacks a weld, so OpeningStiffenerWeld then returns
            // null. The field is never reassigned, so a weld placed on the data later is not seen
            // here.
            if (data.OpeningStiffenerWeld != null)
            {
                this.m_OpeningStiffenerWeld = new WeldDataWrp(engine, data.OpeningStiffenerWeld);
            }
            // Runs after the weld field is assigned, so the call receives this instance with its
            // weld wrapper already in place.
            SingletonHolder1323.SetParenthood(this);
        }

        /// <summary>
        /// This and the other plain properties pass straight through GetData(). A set changes the
        /// data object at once, and a get always reads its current value.
        /// </summary>
        public int OperationId
        {
            get { return GetData().OperationId; }
            set { GetData().OperationId = value; }
        }

        public string Name
        {
            get { return GetData().Name; }
            set { GetData().Name = value; }
        }

        public bool IsActive
        {
            get { return GetData().IsActive; }
            set { GetData().IsActive = value; }
        }

        /// <summary>
        /// Read-only. Once a non-null beam is cached, later changes to GetData().Member are not
        /// reflected here.
        /// </summary>
        public IConnectedBeam Member
        {
            get {
                if (this.m_Member == null)
                {
                    this.m_Member = this.EvaluateValue<IConnectedBeam>(GetData().Member);
                }

                return this.m_Member;
            }
        }

        /// <summary>
        /// Read-only and cached like Member. After the first successful evaluation, changes to
        /// GetData().Plate are ignored.
        /// </summary>
        public IPlate Plate
        {
            get
            {
                if (this.m_Plate == null)
                {
                    this.m_Plate = this.EvaluateValue<IPlate>(GetData().Plate);
                }

                return this.m_Plate;
            }
        }

        public int RelativePointCode
        {
            get { return GetData().RelativePointCode; }
            set { GetData().RelativePointCode = value; }
        }

        public double OffsetX
        {
            get { return GetData().OffsetX; }
            set { GetData().OffsetX = value; }
        }

        public double DeltaX
        {
            get { return GetData().DeltaX; }
            set { GetData().DeltaX = value; }
        }

        public int CountX
        {
            get { return GetData().CountX; }
            set { GetData().CountX = value; }
        }

        public double OffsetY
        {
            get { return GetData().OffsetY; }
            set { GetData().OffsetY = value; }
        }

        public int ShapeCode
        {
            get { return GetData().ShapeCode; }
            set { GetData().ShapeCode = value; }
        }

        public double Param1
        {
            get { return GetData().Param1; }
            set { GetData().Param1 = value; }
        }

        public double Param2
        {
            get { return GetData().Param2; }
            set { GetData().Param2 = value; }
        }

        public double Param3
        {
            get { return GetData().Param3; }
            set { GetData().Param3 = value; }
        }

        public string Param11
        {
            get { return GetData().Param11; }
            set { GetData().Param11 = value; }
        }

        public string Param12
        {
            get { return GetData().Param12; }
            set { GetData().Param12 = value; }
        }

        public int Param21
        {
            get { return GetData().Param21; }
            set { GetData().Param21 = value; }
        }

        public bool OpeningStiffener
        {
            get { return GetData().OpeningStiffener; }
            set { GetData().OpeningStiffener = value; }
        }

        public double OpeningStiffenerWidth
        {
            get { return GetData().OpeningStiffenerWidth; }
            set { GetData().OpeningStiffenerWidth = value; }
        }

        public double OpeningStiffenerThickness
        {
            get { return GetData().OpeningStiffenerThickness; }
            set { GetData().OpeningStiffenerThickness = value; }
        }

        public string OpeningStiffenerMaterialName
        {
            get { return GetData().OpeningStiffenerMaterialName; }
            set { GetData().OpeningStiffenerMaterialName = value; }
        }

        public string OpeningStiffenerEdgeIndexes
        {
            get { return GetData().OpeningStiffenerEdgeIndexes; }
            set { GetData().OpeningStiffenerEdgeIndexes = value; }
        }

        /// <summary>
        /// Returns the wrapper built in the constructor rather than reading the data again. It has
        /// no setter.
        /// </summary>
        public IWeldDataParam OpeningStiffenerWeld
        {
            get
            {
                return this.m_OpeningStiffenerWeld;
            }
        }

        public double Rotation
        {
            get { return GetData().Rotation; }
            set { GetData().Rotation = value; }
        }

        /// <summary>
        /// Stores and returns the enum value as given, with no range check on set.
        /// </summary>
        public PositionCode PositionCode
        {
            get { return GetData().PositionCode; }
            set { GetData().PositionCode = value; }
        }
    }
}
