using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using SyneLin.MprlModel.CrossSections.Characteristics;
using GALVENO.StructModel.Libraries.CrossSection;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// CSS object for the circular hollow profile. The object contents dimensions and characteristics.
    /// </summary>
    [Serializable()]
    public class CssCircularHollow : MprlCrossSection
    {
        /// <summary>
        /// Blank constructor.
        /// </summary>
        public CssCircularHollow()
        {
            // The constructor builds its own dimension and characteristics, so a new tube is never
            // left with null members.
            this.profileGeomentry = new CssDimensionCircularHollow();
            this.cssCharacteristics = new MprlCssCharacteristics();
            // This type tag is what CrossSectionType reports; it must match the dimension class
            // created above.
            this.cssType = CssType.CircularTube;
        }

        /// <summary>
        /// Gets the circular hollow profile <see cref="IDimension"/>.
        /// </summary>
        public override IDimension Dimension
        {
            get { return this.profileGeomentry; }
            set { this.profileGeomentry = value; }
        }

        /// <summary>
        /// Gets the <see cref="MprlCssCharacteristics"/> object with section properties.
        /// </summary>
        public override CrossSections.Characteristics.IMprlCssCharacteristics Characteristics
        {
            get { return this.cssCharacteristics; }
            set { this.cssCharacteristics = value; }
        }

        /// <summary>
        /// Serialized string of dimensions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DimensionSerialized
        {
            // If Dimension is not a CssDimensionCircularHollow, the "as" cast gives null and the
            // JSON written is "null".
            get { return JsonSerializer.Serialize(
                Dimension as CssDimensionCircularHollow); }
            // This replaces the dimension object rather than updating it, so references held
            // elsewhere go stale.
            set { Dimension = JsonSerializer.Deserialize<CssDimensionCircularHollow>(value); }
        }
    }
}
