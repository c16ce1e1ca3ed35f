/*
 * Presents a BasePlateData record through the IBasePlateParam interface, using the script engine
 * that the base wrapper receives. Most properties read and write straight through to the wrapped
 * data object, so a change made here lands on that object. The constructor wraps each nested weld,
 * anchoring and fastening record once, in wrappers that share the same engine. The column is
 * looked up lazily from a reference string and then cached. The foundation material and the shear
 * iron cross-section live only in this wrapper.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;

namespace SyneLin.Connections.Wrapper
{
    /// <summary>
    /// Wrapper of BasePlateData.
    /// </summary>
	public class BasePlateParamWrp : ConnectionParamWrapper<BasePlateData>, IBasePlateParam, IConnectionPartData
    {
        /// <summary>
        /// Cached result of evaluating the column reference string. It stays null until Column is
        /// first read, and a null result is evaluated again on the next read.
        /// </summary>
        private IConnectedBeam column;
        /// <summary>
        /// Nested wrappers are built only in the constructor, so they keep pointing at the data
        /// objects that were present then. Each one stays null when its data member was null.
        /// </summary>
        private IWeldDataParam weld;
        private IWeldDataParam flangesWeld;
        private IAnchoring anchoring;
        private IFastening fastening;
        private IWeldDataParam shearLugFlangesWeld;
        private IWeldDataParam shearLugWebsWeld;
        /// <summary>
        /// Unlike the pass-through properties, these two fields are never copied into data. They
        /// hold whatever a caller assigns and start as null.
        /// </summary>
        private IMatConcrete foundationMaterial;
        private ICrossSection shearIronCss;

        /// <summary>
        /// Wrapper of BasePlateData.
        /// </summary>
        /// <param name="data">Related BasePlateData</param>
        public BasePlateParamWrp(IConnectionScriptEngine engine, BasePlateData data) : base(engine, data)
        {
            // A wrapper is created only for a data member that is present. Otherwise the matching
            // getter returns null, so callers must check for it.
            if (data.Weld != null)
                this.weld = new WeldDataWrp(engine, data.Weld);
            if (data.FlangesWeld != null)
                this.flangesWeld = new WeldDataWrp(engine, data.FlangesWeld);
            if (data.Anchoring != null)
                this.anchoring = new AnchoringParamWrp(engine, data.Anchoring);
            if (data.Fastening != null)
                this.fastening = new FasteningParamWrp(engine, data.Fastening);
            if (data.ShearLugFlangesWeld != null)
                this.shearLugFlangesWeld = new WeldDataWrp(engine, data.ShearLugFlangesWeld);
            if (data.ShearLugWebsWeld != null)
                this.shearLugWebsWeld = new WeldDataWrp(engine, data.ShearLugWebsWeld);
            // Init is called last, after every nested wrapper field has been assigned.
            this.Init();
        }

        /// <summary>
        /// Pass-through properties apply no validation, clamping or unit conversion here; values
        /// are stored exactly as given.
        /// </summary>
        public double Thickness
        {
            get { return this.data.Thickness; }
            set { this.data.Thickness = value; }
        }
        public string PlateMaterialName
        {
            get { return this.data.PlateMaterialName; }
            set { this.data.PlateMaterialName = value; }
        }

        /// <summary>
        /// Returns whatever list data holds; no copy is made here.
        /// </summary>
        public IList<SyneLin.Connections.Data.PlateEditor.PlateEditorData> ShapeData
        {
            get { return this.data.ShapeData; }
            set { this.data.ShapeData = value; }
        }

        public int OperationId
        {
            get { return this.data.OperationId; }
            set { this.data.OperationId = value; }
        }
        
        public string Name
        {
            get { return this.data.Name; }
            set { this.data.Name = value; }
        }

        public bool IsActive
        {
            get { return this.data.IsActive; }
            set { this.data.IsActive = value; }
        }

        public PlateSizeMethodTypes PlateSizeMethod
        {
            get { return this.data.PlateSizeMethod; }
            set { this.data.PlateSizeMethod = value; }
        }

        public double OffsetTop
        {
            get { return this.data.OffsetTop; }
            set { this.data.OffsetTop = value; }
        }

        public double OffsetBottom
        {
            get { return this.data.OffsetBottom; }
            set { this.data.OffsetBottom = value; }
        }

        public double OffsetLeft
        {
            get { return this.data.OffsetLeft; }
            set { this.data.OffsetLeft = value; }
        }

        public double OffsetRight
        {
            get { return this.data.OffsetRight; }
            set { this.data.OffsetRight = value; }
        }

        /// <summary>
        /// Read-only and lazy. The first read evaluates data.ColumnRefernceString through
        /// EvaluateValue, and later reads return the cached object. If the reference string is
        /// changed after a successful read, this property still returns the earlier column.
        /// </summary>
        public IConnectedBeam Column
        {
            get
            {
                if(this.column == null)
                {
                    this.column = this.EvaluateValue<IConnectedBeam>(data.ColumnRefernceString);
                }
                return column;
            }
        }

        public string MatConcreteName
        {
            get { return this.data.MatConcreteName; }
            set { this.data.MatConcreteName = value; }
        }

        public bool IsWeld
        {
            get { return this.data.IsWeld; }
            set { this.data.IsWeld = value; }
        }

        /// <summary>
        /// Read-only. Replacing the weld on data after construction is not seen here, because the
        /// wrapper field is never rebuilt.
        /// </summary>
        public IWeldDataParam Weld
        {
            get
            {
                return this.weld;
            }
        }
        public IWeldDataParam FlangesWeld
        {
            get
            {
                return this.flangesWeld;
            }
        }
        /// <summary>
        /// Returns the anchoring wrapper built in the constructor, or null if data had none at that
        /// time.
        /// </summary>
        public IAnchoring Anchoring
        {
            get
            {
                return this.anchoring;
            }
        }
        public IFastening Fastening
        {
            get
            {
                return this.fastening;
            }
        }
        public ItemOrientation Orientation
        {
            get { return this.data.Orientation; }
            set { this.data.Orientation = value; }
        }

        public string FoundationBlockOffset
        {
            get { return this.data.FoundationBlockOffset; }
            set { this.data.FoundationBlockOffset = value; }
        }

        public double FoundationBlockHeight
        {
            get { return this.data.FoundationBlockHeight; }
            set { this.data.FoundationBlockHeight = value; }
        }

        public ShearForceTransferMethods ShearForceTransfer
        {
            get { return this.data.ShearForceTransfer; }
            set { this.data.ShearForceTransfer = value; }
        }

        public string ShearIronCssName
        {
            get { return this.data.ShearIronCssName; }
            set { this.data.ShearIronCssName = value; }
        }

        public double ShearIronLength
        {
            get { return this.data.ShearIronLength; }
            set { this.data.ShearIronLength = value; }
        }

        /// <summary>
        /// System.Windows.Point is a struct, so the getter returns a copy. To change the stored
        /// position, assign a whole new Point; changing X or Y on the returned value leaves data as
        /// it was.
        /// </summary>
        public System.Windows.Point ShearIronPosition
        {
            get { return this.data.ShearIronPosition; }
            set { this.data.ShearIronPosition = value; }
        }

        public double ShearIronRotation
        {
            get { return this.data.ShearIronRotation; }
            set { this.data.ShearIronRotation = value; }
        }

        /// <summary>
        /// Stored unchanged; nothing in this class combines the coordinate system with RotationOnZ.
        /// </summary>
        public CoordinateSystemType CoordSystem
        {
            get { return this.data.CoordSystem; }
            set { this.data.CoordSystem = value; }
        }

        public double RotationOnZ
        {
            get { return this.data.RotationOnZ; }
            set { this.data.RotationOnZ = value; }
        }

        public bool MortarJoint
        {
            get { return this.data.MortarJoint; }
            set { this.data.MortarJoint = value; }
        }

        public double MortarJointThickness
        {
            get { return this.data.MortarJointThickness; }
            set { this.data.MortarJointThickness = value; }
        }

        public double OuterRadius
        {
            get { return this.data.OuterRadius; }
            set { this.data.OuterRadius = value; }
        }

        public double InnerRadius
        {
            get { return this.data.InnerRadius; }
            set { this.data.InnerRadius = value; }
        }

        public BasePlateContactType BasePlateContact
        {
            get { return this.data.BasePlateContact; }
            set { this.data.BasePlateContact = value; }
        }

        /// <summary>
        /// Like Weld, these shear lug welds are fixed at construction and are null when data had no
        /// matching weld.
        /// </summary>
        public IWeldDataParam ShearLugFlangesWeld
        {
            get
            {
                return this.shearLugFlangesWeld;
            }
        }

        public IWeldDataParam ShearLugWebsWeld
        {
            get
            {
                return this.shearLugWebsWeld;
            }
        }

        /// <summary>
        /// Stored only in this wrapper. MatConcreteName on data is separate, and setting one does
        /// not update the other.
        /// </summary>
        public IMatConcrete FoundationMaterial
        {
            get { return this.foundationMaterial; }
            set { this.foundationMaterial = value; }
        }

        /// <summary>
        /// Also held only here and independent of ShearIronCssName. Assigning a cross-section does
        /// not change the stored name, and the reverse is also true.
        /// </summary>
        public ICrossSection ShearIronCss
        {
            get { return this.shearIronCss; }
            set { this.shearIronCss = value; }
        }
    }
}
