using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Singletons;
namespace SyneLin.Connections.Wrapper
{
    /// <summary>
    /// Script-facing view of one plate opening; every settable property reads and writes straight
    /// through to the wrapped PlateOpeningData, so changes take effect on the data immediately.
    /// </summary>
    public class PlateOpeningParamWrp : ConnectionParamWrapper<PlateOpeningData>, IPlateOpeningParam
    {
        private IConnectedBeam m_Member;
        private IPlate m_Plate;
        private IWeldDataParam m_OpeningStiffenerWeld;
        public PlateOpeningParamWrp(IConnectionScriptEngine engine, PlateOpeningData data) : base(engine, data)
        {
            // The weld wrapper exists only when the data already carries a weld at construction;
            // otherwise OpeningStiffenerWeld stays null for the life of this wrapper, even if
            // OpeningStiffener is switched on later.
            if (data.OpeningStiffenerWeld != null)
            {
                this.m_OpeningStiffenerWeld = new WeldDataWrp(engine, data.OpeningStiffenerWeld);
            }
            // Runs after the weld wrapper is created, so the registration sees this wrapper with
            // its weld already in place.
            SingletonHolder1323.SetParenthood(this);
        }

        public int OperationId
        {
            get { return GetData(this).OperationId; }
            set { GetData(this).OperationId = value; }
        }

        public string Name
        {
            get { return GetData(this).Name; }
            set { GetData(this).Name = value; }
        }

        public bool IsActive
        {
            get { return GetData(this).IsActive; }
            set { GetData(this).IsActive = value; }
        }

        public IConnectedBeam Member
        {
            get {
                // Resolved on first read only and cached afterwards; if the data's Member is later
                // changed, this property keeps returning the first result. A null result is not
                // cached, so evaluation is retried on the next read.
                if (this.m_Member == null)
                {
                    this.m_Member = this.EvaluateValue<IConnectedBeam>(GetData(this).Member);
                }

                return this.m_Member;
            }
        }

        public IPlate Plate
        {
            get
            {
                // Same caching rule as Member: evaluated once, then reused even if the underlying
                // data changes; a null result is evaluated again next time.
                if (this.m_Plate == null)
                {
                    this.m_Plate = this.EvaluateValue<IPlate>(GetData(this).Plate);
                }

                return this.m_Plate;
            }
        }

        public int RelativePointCode
        {
            get { return GetData(this).RelativePointCode; }
            set { GetData(this).RelativePointCode = value; }
        }

        public double OffsetX
        {
            get { return GetData(this).OffsetX; }
            set { GetData(this).OffsetX = value; }
        }

        public double DeltaX
        {
            get { return GetData(this).DeltaX; }
            set { GetData(this).DeltaX = value; }
        }

        /// <summary>
        /// Number of openings repeated along X, spaced by DeltaX from OffsetX; for example OffsetX
        /// 50, DeltaX 100, CountX 3 gives positions 50, 150 and 250.
        /// </summary>
        public int CountX
        {
            get { return GetData(this).CountX; }
            set { GetData(this).CountX = value; }
        }

        public double OffsetY
        {
            get { return GetData(this).OffsetY; }
            set { GetData(this).OffsetY = value; }
        }

        public int ShapeCode
        {
            get { return GetData(this).ShapeCode; }
            set { GetData(this).ShapeCode = value; }
        }

        public double Param1
        {
            get { return GetData(this).Param1; }
            set { GetData(this).Param1 = value; }
        }

        public double Param2
        {
            get { return GetData(this).Param2; }
            set { GetData(this).Param2 = value; }
        }

        public double Param3
        {
            get { return GetData(this).Param3; }
            set { GetData(this).Param3 = value; }
        }

        public string Param11
        {
            get { return GetData(this).Param11; }
            set { GetData(this).Param11 = value; }
        }

        public string Param12
        {
            get { return GetData(this).Param12; }
            set { GetData(this).Param12 = value; }
        }

        public int Param21
        {
            get { return GetData(this).Param21; }
            set { GetData(this).Param21 = value; }
        }

        public bool OpeningStiffener
        {
            get { return GetData(this).OpeningStiffener; }
            set { GetData(this).OpeningStiffener = value; }
        }

        public double OpeningStiffenerWidth
        {
            get { return GetData(this).OpeningStiffenerWidth; }
            set { GetData(this).OpeningStiffenerWidth = value; }
        }

        public double OpeningStiffenerThickness
        {
            get { return GetData(this).OpeningStiffenerThickness; }
            set { GetData(this).OpeningStiffenerThickness = value; }
        }

        public string OpeningStiffenerMaterialName
        {
            get { return GetData(this).OpeningStiffenerMaterialName; }
            set { GetData(this).OpeningStiffenerMaterialName = value; }
        }

        public string OpeningStiffenerEdgeIndexes
        {
            get { return GetData(this).OpeningStiffenerEdgeIndexes; }
            set { GetData(this).OpeningStiffenerEdgeIndexes = value; }
        }

        /// <summary>
        /// Read-only; scripts edit the weld through the returned wrapper rather than replacing it,
        /// and must expect null when no weld was present.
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
            get { return GetData(this).Rotation; }
            set { GetData(this).Rotation = value; }
        }

        public PositionCode PositionCode
        {
            get { return GetData(this).PositionCode; }
            set { GetData(this).PositionCode = value; }
        }
    }
}
