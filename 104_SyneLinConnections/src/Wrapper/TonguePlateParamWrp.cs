/*
 * Exposes a TonguePlateData record through the ITonguePlateParam and IConnectionPartData
 * interfaces, with a script engine handed to the base wrapper. Most value properties read and
 * write straight through to Data, so the record is the only place their values live.
 * Reference-valued members are resolved lazily through EvaluateValue and cached in private fields.
 * Nested weld, anchoring and fastening records are wrapped once in the constructor with the same
 * engine, and their getters just return those wrappers.
 */
using System.Collections.Generic;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Wrapper
{
    public class TonguePlateParamWrp : ConnectionParamWrapper<TonguePlateData>, ITonguePlateParam, IConnectionPartData
    {
        public double Thickness
        {
            get { return (Data).Thickness; }
            set { (Data).Thickness = value; }
        }

        public string PlateMaterialName
        {
            get { return (Data).PlateMaterialName; }
            set { (Data).PlateMaterialName = value; }
        }

        /// <summary>
        /// The wrapper keeps no list of its own: reads return whatever Data.ShapeData holds, and
        /// the setter replaces the list reference stored in Data.
        /// </summary>
        public IList<PlateEditorData> ShapeData
        {
            get { return (Data).ShapeData; }
            set { (Data).ShapeData = value; }
        }

        public int OperationId
        {
            get { return (Data).OperationId; }
            set { (Data).OperationId = value; }
        }

        public string Name
        {
            get { return (Data).Name; }
            set { (Data).Name = value; }
        }

        public bool IsActive
        {
            get { return (Data).IsActive; }
            set { (Data).IsActive = value; }
        }

        /// <summary>
        /// Resolved on first read by passing Data.ConnectedMember to EvaluateValue and keeping the
        /// result in connectedMember. A null result is not cached, so evaluation repeats on the
        /// next read. A non-null result is returned from then on, even if Data.ConnectedMember
        /// changes later.
        /// </summary>
        public IConnectedBeam ConnectedMember
        {
            get
            {
                if (connectedMember == null)
                {
                    connectedMember = EvaluateValue<IConnectedBeam>((Data).ConnectedMember);
                }

                return connectedMember;
            }
        }

        public AddedMemberPartCode RemainingPart
        {
            get { return (Data).RemainingPart; }
            set { (Data).RemainingPart = value; }
        }

        public ConnectedToType ConnectedTo
        {
            get { return (Data).ConnectedTo; }
            set { (Data).ConnectedTo = value; }
        }

        public double PlateThickness
        {
            get { return (Data).PlateThickness; }
            set { (Data).PlateThickness = value; }
        }

        public string ConPltMaterialName
        {
            get { return (Data).ConPltMaterialName; }
            set { (Data).ConPltMaterialName = value; }
        }

        /// <summary>
        /// Uses the same lazy pattern as ConnectedMember, evaluating Data.BottomObject as an
        /// IConnectionPart. With no setter, the cached part stays fixed once it is non-null.
        /// </summary>
        public IConnectionPart BottomObject
        {
            get
            {
                if (bottomObject == null)
                {
                    bottomObject = EvaluateValue<IConnectionPart>((Data).BottomObject);
                }

                return bottomObject;
            }
        }

        /// <summary>
        /// Evaluated and cached like BottomObject, but from Data.SideObject.
        /// </summary>
        public IConnectionPart SideObject
        {
            get
            {
                if (sideObject == null)
                {
                    sideObject = EvaluateValue<IConnectionPart>((Data).SideObject);
                }

                return sideObject;
            }
        }

        public double PlateWidth
        {
            get { return (Data).PlateWidth; }
            set { (Data).PlateWidth = value; }
        }

        public double PlateHeight
        {
            get { return (Data).PlateHeight; }
            set { (Data).PlateHeight = value; }
        }

        public double PlatePositionX
        {
            get { return (Data).PlatePositionX; }
            set { (Data).PlatePositionX = value; }
        }

        public double PlateAngle
        {
            get { return (Data).PlateAngle; }
            set { (Data).PlateAngle = value; }
        }

        public PlateShapeCode PlateShapeCode
        {
            get { return (Data).PlateShapeCode; }
            set { (Data).PlateShapeCode = value; }
        }

        public double PlateShapeParam1
        {
            get { return (Data).PlateShapeParam1; }
            set { (Data).PlateShapeParam1 = value; }
        }

        public double PlateShapeParam2
        {
            get { return (Data).PlateShapeParam2; }
            set { (Data).PlateShapeParam2 = value; }
        }

        /// <summary>
        /// Returns the wrapper built in the constructor. If Data.PlateWeld was null at
        /// construction, this stays null even if a weld is later assigned to Data.
        /// </summary>
        public IWeldDataParam PlateWeld
        {
            get { return plateWeld; }
        }

        /// <summary>
        /// Uses the same evaluate-once-then-cache scheme, reading from Data.ConnectedToPlate.
        /// </summary>
        public IConnectionPart ConnectedToPlate
        {
            get
            {
                if (connectedToPlate == null)
                {
                    connectedToPlate = EvaluateValue<IConnectionPart>((Data).ConnectedToPlate);
                }

                return connectedToPlate;
            }
        }

        public double ConnectionXposition
        {
            get { return (Data).ConnectionXposition; }
            set { (Data).ConnectionXposition = value; }
        }

        public double ConnectionTongueLength
        {
            get { return (Data).ConnectionTongueLength; }
            set { (Data).ConnectionTongueLength = value; }
        }

        public double ConnectionTongueWidth
        {
            get { return (Data).ConnectionTongueWidth; }
            set { (Data).ConnectionTongueWidth = value; }
        }

        public double ConnectionTongueExcentricity
        {
            get { return (Data).ConnectionTongueExcentricity; }
            set { (Data).ConnectionTongueExcentricity = value; }
        }

        public PositionCode ConnectionAlignment
        {
            get { return (Data).ConnectionAlignment; }
            set { (Data).ConnectionAlignment = value; }
        }

        public TongueType ConnectionTongueType
        {
            get { return (Data).ConnectionTongueType; }
            set { (Data).ConnectionTongueType = value; }
        }

        public double ConnectionOverlap
        {
            get { return (Data).ConnectionOverlap; }
            set { (Data).ConnectionOverlap = value; }
        }

        public double ConnectionLidThickness
        {
            get { return (Data).ConnectionLidThickness; }
            set { (Data).ConnectionLidThickness = value; }
        }

        public string ConnectionLidOffsets
        {
            get { return (Data).ConnectionLidOffsets; }
            set { (Data).ConnectionLidOffsets = value; }
        }

        public PlateShapeCode ConnectionLidShape
        {
            get { return (Data).ConnectionLidShape; }
            set { (Data).ConnectionLidShape = value; }
        }

        public ConnectionType ConnectionType
        {
            get { return (Data).ConnectionType; }
            set { (Data).ConnectionType = value; }
        }

        /// <summary>
        /// Weld, TonguePlateWeld and LidWeld each return the WeldDataWrp made at construction from
        /// the matching Data field, or null when that field was null then.
        /// </summary>
        public IWeldDataParam Weld
        {
            get { return weld; }
        }

        public IWeldDataParam TonguePlateWeld
        {
            get { return tonguePlateWeld; }
        }

        public IWeldDataParam LidWeld
        {
            get { return lidWeld; }
        }

        public double InsideWeldLength
        {
            get { return (Data).InsideWeldLength; }
            set { (Data).InsideWeldLength = value; }
        }

        /// <summary>
        /// Null unless Data.Anchoring was present when this wrapper was constructed.
        /// </summary>
        public IAnchoring Anchoring
        {
            get { return anchoring; }
        }

        public IFastening Fastening
        {
            get { return fastening; }
        }

        /// <summary>
        /// These cache fields hold the lazily evaluated references. Null means either not yet
        /// evaluated or evaluated to null, and both cases cause a fresh evaluation on the next
        /// read.
        /// </summary>
        private IConnectedBeam connectedMember;
        private IConnectionPart bottomObject;
        private IConnectionPart sideObject;
        /// <summary>
        /// These nested wrappers are set only in the constructor; no member here reassigns them.
        /// </summary>
        private IWeldDataParam plateWeld;
        private IConnectionPart connectedToPlate;
        private IWeldDataParam weld;
        private IWeldDataParam tonguePlateWeld;
        private IWeldDataParam lidWeld;
        private IAnchoring anchoring;
        private IFastening fastening;

        /// <summary>
        /// The base constructor runs before this body, so the checks below read Data as the base
        /// set it up. Each nested record that is present gets its own wrapper sharing this engine,
        /// and each absent one leaves its field null for the getter to return. For example, data
        /// with Weld and LidWeld but no PlateWeld yields non-null Weld and LidWeld properties and a
        /// null PlateWeld.
        /// </summary>
        public TonguePlateParamWrp(IConnectionScriptEngine engine, TonguePlateData data)
            : base(engine, data)
        {
            if ((Data).PlateWeld != null)
            {
                plateWeld = new WeldDataWrp(engine, (Data).PlateWeld);
            }

            if ((Data).Weld != null)
            {
                weld = new WeldDataWrp(engine, (Data).Weld);
            }

            if ((Data).TonguePlateWeld != null)
            {
                tonguePlateWeld = new WeldDataWrp(engine, (Data).TonguePlateWeld);
            }

            if ((Data).LidWeld != null)
            {
                lidWeld = new WeldDataWrp(engine, (Data).LidWeld);
            }

            // Anchoring and fastening use their own wrapper types rather than WeldDataWrp, but
            // follow the same rule of creating a wrapper only when the record is present.
            if ((Data).Anchoring != null)
            {
                anchoring = new AnchoringParamWrp(engine, (Data).Anchoring);
            }

            if ((Data).Fastening != null)
            {
                fastening = new FasteningParamWrp(engine, (Data).Fastening);
            }
        }
    }
}
