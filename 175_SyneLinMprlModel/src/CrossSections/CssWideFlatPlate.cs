/*
 * Represents a wide flat plate as a CssWideFlatPlateDimension geometry plus a characteristics
 * object, and converts that geometry to and from JSON through DimensionSerialized.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SyneLin.MprlModel.CrossSections.Characteristics;
using GALVENO.StructModel.Libraries.CrossSection;
using System.ComponentModel;
using System.Xml.Serialization;


namespace SyneLin.MprlModel.CrossSections
{
    public class CssWideFlatPlate : MprlCrossSection
    {
        /// <summary>
        /// Blank constructor.
        /// </summary>
        public CssWideFlatPlate()
        {
            // CssWideFlatPlateDimension sets no defaults, so D and B start at 0.
            this.profileGeomentry = new CssWideFlatPlateDimension();
            this.cssCharacteristics = new MprlCssCharacteristics();
            this.cssType = CssType.WideFlatPlate;
        }

        /// <summary>
        /// Gets the wide flat plate <see cref="IDimension"/>.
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
            get
            {
                return JsonSerializer.Serialize(
                    Dimension as CssWideFlatPlateDimension);
            }
            // Assigning replaces the geometry object; a JSON text of null makes Dimension null.
            set { Dimension = JsonSerializer.Deserialize<CssWideFlatPlateDimension>(value); }
        }        
    }
}
