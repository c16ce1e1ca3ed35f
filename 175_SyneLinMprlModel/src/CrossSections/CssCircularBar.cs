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
    /// CSS object for the circular bar. The object contents dimensions and characteristics.
    /// </summary>
    [Serializable()]
    public class CssCircularBar : MprlCrossSection
    {
        /// <summary>
        /// Blank constructor.
        /// </summary>
        public CssCircularBar()
        {
            // The constructor builds its own dimension and characteristics, so a new bar is never
            // left with null members.
            this.profileGeomentry = new CssDimensionCircularBar();
            this.cssCharacteristics = new MprlCssCharacteristics();
            // This type tag is what CrossSectionType reports; it must match the dimension class
            // created above.
            this.cssType = CssType.CircularBar;
        }

        /// <summary>
        /// Gets the circular bar <see cref="IDimension"/>.
        /// </summary>
        public override IDimension Dimension
        {
            // The setter takes any IDimension, but DimensionSerialized only writes a
            // CssDimensionCircularBar.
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
            // If Dimension is not a CssDimensionCircularBar, the "as" cast gives null and the JSON
            // written is "null".
            get { return JsonSerializer.Serialize(
                Dimension as CssDimensionCircularBar); }
            // This replaces the whole dimension object, so any reference to the old one stops
            // tracking this section. A "null" string leaves Dimension null.
            set { Dimension = JsonSerializer.Deserialize<CssDimensionCircularBar>(value); }
        }
    }
}
