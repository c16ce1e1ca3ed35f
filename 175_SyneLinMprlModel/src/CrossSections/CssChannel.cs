/*
 * Channel cross-section that keeps its dimension and characteristics in the profileGeomentry and
 * cssCharacteristics fields of the base class. DimensionSerialized converts the dimension to and
 * from JSON text, reading and writing it only as CssDimensionChannel.
 */
using System.ComponentModel;
using SyneLin.MprlModel.CrossSections.Characteristics;

namespace SyneLin.MprlModel.CrossSections
{
	public class CssChannel : MprlCrossSection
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
				// A dimension of any other type becomes null in this cast and is written as JSON
				// null.
				return System.Text.Json.JsonSerializer.Serialize(Dimension as CssDimensionChannel);
			}
			set
			{
				Dimension = System.Text.Json.JsonSerializer.Deserialize<CssDimensionChannel>(value);
			}
		}

		public CssChannel()
			: base()
		{
			// Sets a channel dimension, new characteristics and the Channel type tag.
			profileGeomentry = new CssDimensionChannel();
			cssCharacteristics = new MprlCssCharacteristics();
			cssType = CssType.Channel;
		}
	}
}
