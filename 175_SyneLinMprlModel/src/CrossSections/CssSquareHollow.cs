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
    /// CSS object for the Square Hollow. The object contents dimensions and characteristics.
    /// </summary>
    [Serializable()]
    public class CssSquareHollow : MprlCrossSection
    {
        /// <summary>
        /// Blank constructor.
        /// </summary>
        public CssSquareHollow()
        {
            // The constructor builds its own dimension and characteristics, so a new tube is never
            // left with null members.
            this.profileGeomentry = new CssDimensionSquareHollow();
            this.cssCharacteristics = new MprlCssCharacteristics();
            // This type tag is what CrossSectionType reports; it must match the dimension class
            // created above.
            this.cssType = CssType.SquareTube;
        }

        /// <summary>
        /// Gets the Square Hollow <see cref="IDimension"/>.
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
            // If Dimension is not a CssDimensionSquareHollow, the "as" cast gives null and the
            // JSON written is "null".
            get { return JsonSerializer.Serialize(
                Dimension as CssDimensionSquareHollow); }
            // This replaces the whole dimension object. A "null" string leaves Dimension null.
            set { Dimension = JsonSerializer.Deserialize<CssDimensionSquareHollow>(value); }
        }

    }
}
