/*
 * Angle cross-section whose dimension and characteristics are kept in the profileGeomentry and
 * cssCharacteristics fields of the MprlCrossSection base and reached through the overridden
 * properties. DimensionSerialized carries the dimension as JSON text, reading and writing it only
 * as CssDimensionAngle.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using SyneLin.MprlModel.CrossSections.Characteristics;

namespace SyneLin.MprlModel.CrossSections
{
	[DataContract]
	public class CssAngle : MprlCrossSection
	{
		public override IDimension Dimension
		{
			get
			{
				return profileGeomentry;
			}
			set
			{
				profileGeomentry = value;
			}
		}

		public override IMprlCssCharacteristics Characteristics
		{
			get
			{
				return cssCharacteristics;
			}
			set
			{
				cssCharacteristics = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DimensionSerialized
		{
			get
			{
				// A dimension of any other type becomes null in this cast, so it is written as
				// JSON null.
				return System.Text.Json.JsonSerializer.Serialize(Dimension as CssDimensionAngle);
			}
			set
			{
				// Replaces the whole dimension object with the deserialized one rather than
				// updating the current instance.
				Dimension = System.Text.Json.JsonSerializer.Deserialize<CssDimensionAngle>(value);
			}
		}

		public CssAngle()
			: base()
		{
			// Gives a new instance an angle dimension with its defaults, new characteristics and
			// the Angle type tag.
			profileGeomentry = new CssDimensionAngle();
			cssCharacteristics = new MprlCssCharacteristics();
			cssType = CssType.Angle;
		}
	}
}
