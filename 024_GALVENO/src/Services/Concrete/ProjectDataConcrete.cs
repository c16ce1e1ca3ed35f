#region Using directives

using System;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Serialization;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.GFRP;

#endregion Using directives

namespace GALVENO.Services.Concrete
{
    #region Class ProjectDataConcrete

    /// <summary>
    /// Project data
    /// </summary>
    [XmlInclude(typeof(ProjectDataConcreteEc2))]
    [XmlInclude(typeof(ProjectDataConcreteSIA))]
    [XmlInclude(typeof(ProjectDataConcreteGFRP))]

    public class ProjectDataConcrete : ElementBase, IProjectDataConcrete
    {
        #region Fields

        private CountryCode code;
        private int? defaultConcreteMaterialId;
        private int? defaultReinforcementMaterialId;
        private int? defaultTendonMaterialId;
        // xml client setup
        private XElement xmlSetupElement;
        private bool userLoadedSetup;
        private IDocumentSetting documentSetting;

        #endregion Fields

        #region Public properties
        
        ///<summary>
        /// Client Setup in Xml format
        /// </summary>
		[XmlIgnore]
		public XElement XMLSetupElement
        {
            get
            {
                return xmlSetupElement;
            }
            set
            {
                // Only a change of reference notifies. Setting a non-null element also sets
                // UserLoadedSetup to true, and setting null sets it to false.
                if (!ReferenceEquals(xmlSetupElement, value))
                {
                    xmlSetupElement = value;
                    UserLoadedSetup = xmlSetupElement != null;
                    NotifyPropertyChanged("XMLSetupElement");
                }
            }
        }

        /// <summary>
        /// is Client Setup loaded
        /// </summary>
        public bool UserLoadedSetup
        {
            get
            {
                return userLoadedSetup;
            }
            set
            {
                // Notifies only on an actual change, so repeated sets of the same value raise
                // nothing.
                if (userLoadedSetup != value)
                {
                    userLoadedSetup = value;
                    NotifyPropertyChanged("UserLoadedSetup");
                }
            }
        }

        /// <summary>
        /// Document prefereces
        /// </summary>
        [XmlIgnore]
        public IDocumentSetting DocumentSetting
        {            
            get
            {
                return documentSetting;
            }
            set
            {
                if (!ReferenceEquals(documentSetting, value))
                {
                    documentSetting = value;
                    NotifyPropertyChanged("DocumentSetting");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default concrete material in the project
        /// </summary>
        [XmlIgnore]
        public IMatConcrete DefaultConcreteMaterial { get; set; }

        /// <summary>
        /// Gets or sets the default reinforcement material the project
        /// </summary>
        [XmlIgnore]
        public IMatReinforcement DefaultReinforcementMaterial { get; set; }

        /// <summary>
        /// Gets or sets the default tendon material in the project
        /// </summary>
        [XmlIgnore]
        public IMatPrestressSteel DefaultTendonMaterial { get; set; }

        /// <summary>
        /// Gets or sets the default member type in the project
        /// </summary>
        [XmlIgnore]
        public MemberType DefaultMemberType { get; set; }

        /// <summary>
        /// Gets or sets the default flag if the section is staged or not
        /// </summary>
        [XmlIgnore]
        public bool DefaultStagedSection { get; set; }

        /// <summary>
        /// Gets or sets the default two way slab type
        /// </summary>
        [XmlIgnore]
        public TwoWaySlabType DefaultTwoWaySlabType { get; set; }

        /// <summary>
        /// Gets or sets the design working life
        /// </summary>
        public virtual int DesignWorkingLife { get; set; }

        #endregion Public properties

        #region Obsolete public methods and properties

        /// <summary>
        /// Gets or sets the design code type for the project
        /// Obsolete - new project property from CodeSettings
        /// </summary>
        [Obsolete]
        public CountryCode Code
        {
            get
            {
                return code;
            }
            set
            {
                if (code != value)
                {
                    code = value;
                    NotifyPropertyChanged("CodeType");
                }
            }
        }

        #endregion Obsolete public methods and properties

        #region Persistance - IDs of objects

        /// <summary>
        /// Internal variable for ID of the default concrete material in the project
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? DefaultConcreteMaterialId
        {
            // While a material object is attached, its model Id wins over the stored value. The
            // stored Id is returned only while the object is null, for example after
            // deserialization and before the object is resolved.
            get 
            {
                if (DefaultConcreteMaterial == null) return defaultConcreteMaterialId;
                return ((IModelItem)DefaultConcreteMaterial).Id;
                }
            set
            {
                // Stores the Id only. It does not attach or replace DefaultConcreteMaterial, and
                // the stored value is hidden while a material is attached.
                defaultConcreteMaterialId = value;
            }
        }

        /// <summary>
        /// Internal variable for ID of the default reinforcement material in the project
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? DefaultReinforcementMaterialId
        {
            get 
            {
                // Same rule as the concrete Id: the attached object's Id wins over the stored one.
                if (DefaultReinforcementMaterial == null) return defaultReinforcementMaterialId;
                return ((IModelItem)DefaultReinforcementMaterial).Id;
            }
            set
            {
                defaultReinforcementMaterialId = value;
            }
        }

        /// <summary>
        /// Internal variable for ID of the default tendon material in the project
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? DefaultTendonMaterialId
        {
            get 
            {
                // Same rule as the concrete Id: the attached object's Id wins over the stored one.
                if (DefaultTendonMaterial == null) return defaultTendonMaterialId;
                return ((IModelItem)DefaultTendonMaterial).Id;
            }
            set
            {
                defaultTendonMaterialId = value;
            }
        }


        /// <summary>
        /// Internal variable for document prefereces
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [XmlElement(ElementName = "DocumentSetting")]
        public DocumentSetting DocumentSettingSerialize
        {
            // Bridges the interface-typed property to XML serialization, which needs a concrete
            // type. Any other IDocumentSetting implementation serializes as null.
            get
            {
                if (DocumentSetting is DocumentSetting s)
                    return s;
                else
                    return null;

            }
            set
            {
                // Goes through DocumentSetting, so the reference check and change notification
                // apply.
                this.DocumentSetting = value;
            }
        }

        #endregion Persistance - IDs of objects

        #region Initialization and constructors

        /// <summary>
		/// Default initializations
		/// </summary>
		public ProjectDataConcrete()
            : base()
        {
            // New projects default to prestressed concrete members.
            DefaultMemberType = MemberType.PrestressedConcrete;
            DefaultStagedSection = false;
            DefaultTwoWaySlabType = TwoWaySlabType.Automatic;
            // Assigning null also drives UserLoadedSetup to false through the setter. The explicit
            // assignment on the next line restates the same value.
            XMLSetupElement = null;
            UserLoadedSetup = false;
            // Every new project gets its own DocumentSetting with all chapters on except the EC2
            // concrete setup.
            DocumentSetting = new DocumentSetting();
        }
        /// <summary>
		/// Copy initializations
		/// </summary>
		/// <param name="source">Source data for copy</param>
		public ProjectDataConcrete(ProjectDataConcrete source)
            : base()
        {
            // Material objects, the setup element and DocumentSetting are assigned by reference.
            // The copy and the source share these instances, so an edit through one is seen by the
            // other.
            DefaultConcreteMaterial = source.DefaultConcreteMaterial;
            DefaultReinforcementMaterial = source.DefaultReinforcementMaterial;
            DefaultTendonMaterial = source.DefaultTendonMaterial;
            DefaultConcreteMaterialId = source.DefaultConcreteMaterialId;
            DefaultReinforcementMaterialId = source.DefaultReinforcementMaterialId;
            DefaultTendonMaterialId = source.DefaultTendonMaterialId;
            DefaultMemberType = source.DefaultMemberType;
            DefaultStagedSection = source.DefaultStagedSection;
            DefaultTwoWaySlabType = source.DefaultTwoWaySlabType;
            // The setter sets UserLoadedSetup from the element. The next line then overwrites it
            // with the source's flag, so the two may disagree if the source's did.
            XMLSetupElement = source.XMLSetupElement;
            UserLoadedSetup = source.UserLoadedSetup;
            DocumentSetting = source.DocumentSetting;
        }

        #endregion Initialization and constructors

        /// <summary>
        /// Returns the base type even when called on a subclass that does not override Clone.
        /// </summary>
        public override object Clone()
        {
            return new ProjectDataConcrete(this);
        }
    }

    #endregion Class ProjectDataConcrete

    
}
