using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using SyneLin.MprlModel.CrossSections.Characteristics;
using System.Xml.Serialization;
using System.Xml;
using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// Object holding data of the MPRL cross-section.
    /// </summary>
    [Serializable()]
    [DataContract]
    [KnownType(typeof(CssIProfile))]
    [KnownType(typeof(CssDimensionAngle))]
    [KnownType(typeof(Characteristics.MprlCssCharacteristics))]
    public abstract class MprlCrossSection : MprlElement, IMprlCrossSection
    {
        /// <summary>
        /// Holds the <see cref="IMprlCssCharacteristics"/>.
        /// </summary>
        protected IMprlCssCharacteristics cssCharacteristics;

        /// <summary>Holds the <see cref="IDimension" />.</summary>
        protected IDimension profileGeomentry;
        
        /// <summary>Holds the <see cref="CssType" />.</summary>
        protected CssType cssType;
       
        /// <summary>Holds the <see cref="FabricationType" />.</summary>
        protected FabricationType fabricationType;

        /// <summary>Initializes a new instance of the <see cref="MprlCrossSection"/> class.</summary>
        public MprlCrossSection()
        {
            // New sections start as fabricated without weld. The copy constructor takes the value
            // from its source instead.
            fabricationType = FabricationType.FabricationWithoutWeld;
        }

        /// <summary>
        /// Creates the MPRL element with filled properties copied from target MPRL element.
        /// </summary>
        /// <param name="css">Target MPRL element.</param>
        public MprlCrossSection(MprlCrossSection css)
        {
            // This copies the reference, not the object, so changes to characteristics show in
            // both sections.
            this.cssCharacteristics = css.Characteristics;
            this.Name = css.Name;
            this.fabricationType = css.Fabrication;
        }       

        /// <summary>
        /// Gets the <see cref="IMprlCssCharacteristics"/> for cross-section.
        /// </summary>
        [DataMember]
        public virtual IMprlCssCharacteristics Characteristics
        {
            get { return this.cssCharacteristics; }
            set { this.cssCharacteristics = value; }
        }

        /// <summary>
        /// Gets the dimension for cross-section.
        /// </summary>
        [DataMember]
        public virtual IDimension Dimension
        {
            get { return this.profileGeomentry; }
            set { this.profileGeomentry = value; }
        }

        /// <summary>Gets the serialized object into string. Used for Xml serialization.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CharacteristicsSerialized
        {
            // Serialization goes through the runtime type of Characteristics.
            get { return JsonSerializer.Serialize(this.Characteristics); }
            // Always deserializes as MprlCssCharacteristics, whatever concrete type was stored
            // before.
            set { this.Characteristics = JsonSerializer.Deserialize<MprlCssCharacteristics>(value); }
        }

        /// <summary>
        /// Gets the <see cref="CssType"/>.
        /// </summary>
        [DataMember]
        public CssType CrossSectionType
        {
            // Publicly read-only: besides derived constructors, only the serializer sets cssType
            // through the private setter.
            get { return this.cssType; }
            private set { this.cssType = value; }
        }

        /// <summary>Gets the <see cref="FabricationType"/>.</summary>
        [DataMember]
        public FabricationType Fabrication
        {
            get { return this.fabricationType; }
            set { this.fabricationType = value; }
        }       

        /// <inheritdoc/>
        public Object GetShallowCopy()
        {
            // MemberwiseClone alone would share the characteristics and dimension objects with the
            // source. They are replaced with their own copies below.
            var css = this.MemberwiseClone() as MprlCrossSection;
            css.Name = this.Name;
            // Characteristics and Dimension must implement CI.DataModel.ICopyable. Otherwise the
            // "as" cast gives null and the call throws.
            css.Characteristics =
                (this.Characteristics as GALVENO.DataModel.ICopyable).GetShallowCopy() as IMprlCssCharacteristics;
            css.Dimension = (this.Dimension as GALVENO.DataModel.ICopyable).GetShallowCopy() as IDimension;
            return css;
        }
    }
}
