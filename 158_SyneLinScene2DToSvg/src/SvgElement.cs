/*
 * Builds the root svg element for a scene viewport. The constructor writes the size attributes and
 * a stylesheet whose stroke widths come from the viewport matrix. It then creates the root drawing
 * group, which points back here as its viewport details. ViewportDependentLength and DotPerMeter
 * turn scene lengths into output units through the same matrix, and they clamp results that are
 * too large or not a number.
 */
using System;
using System.Xml.Linq;
using GALVENO;
using GALVENO.SceneDrw2D;
using System.Windows.Media;
using GALVENO.BasicTypes;
using System.Windows;
using System.Globalization;

namespace SyneLin.Scene2DToSvg
{
	public class SvgElement : SvgEntity, ISceneViewportDetails
	{
		/// <summary>double format precision</summary>
		public const string PrecisionFormat = "F4";
		/// <summary>double format precision in style</summary>
		public const string PrecisionStyleStrokeFormat = "F6";
		internal const double SvgDpi = 96;
		public const string Px = "px";

		public const string SvgNamespace = "http://www.w3.org/2000/svg";

		double width;
		double height;
		/// <summary>
		/// Viewport matrix. Its M11 scale sets the style stroke widths, the root group's line scale
		/// and every viewport-length conversion.
		/// </summary>
		Matrix matrix;

		public SvgElement(Matrix viewPortMatrix, double width, double height) : base(XName.Get("svg", "http://www.w3.org/2000/svg"))
		{
			matrix = viewPortMatrix;

			this.width = width;
			this.height = height;
			// Size attributes are written only when neither dimension is zero. Each is truncated
			// to an integer, so a width of 800.7 becomes "800".
			if (!width.IsZero() && !height.IsZero())
			{
				SetAttributeValue(XName.Get("width"), ((int)width).ToString());
				SetAttributeValue(XName.Get("height"), ((int)height).ToString());
			}
			SetAttributeValue(XName.Get("version"), "1.1");
			SetAttributeValue(XName.Get("class"), "svgImage");

			XElement styleelem = new XElement(XName.Get("defs", SvgNamespace));
			XElement style = new XElement(XName.Get("style", SvgNamespace));

			// Every shape class gets the stroke width 1 divided by M11, written with six decimals
			// in invariant culture. For example, an M11 of 0.5 gives a stroke-width of 2.000000.
			var cdata = string.Format(".svgImage {{ font-family: Arial; }} .svgImage line {{stroke:rgb(0,0,0); stroke-width:{0}; vector-effect:none; stroke-linecap:round}}" +
				" .svgImage polyline {{fill:none; stroke:rgb(0,0,0); stroke-width:{0}; vector-effect:none; stroke-linecap:round}}" +
				" .svgImage .polylineFill {{fill:rgb(0,0,0)}}" +
				" .svgImage path {{stroke:rgb(0,0,0); stroke-width:{0}; vector-effect:none; stroke-linecap:round; }}" +
				" .svgImage circle {{stroke:rgb(0,0,0); stroke-width:{0}; vector-effect:none; stroke-linecap:round; fill:none}}", (1 / matrix.M11).ToString(PrecisionStyleStrokeFormat, CultureInfo.InvariantCulture));
			style.Add(new XCData(cdata));
			styleelem.Add(style);
			Add(styleelem);
			// The root group gets no owner and the same line scale as the stylesheet. Setting
			// ViewPortDetails marks it as the root that UpdateTransform and DependLength treat
			// specially.
			MainElement = new SvgHostBlock(null, 1 / matrix.M11)
			{
				ViewPortDetails = this
			};
		}

		public double Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}

		public double Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}

		public SvgHostBlock MainElement { get; private set; }


		/// <summary>
		/// A zero length means one device unit, so the result is 1 divided by M11. Any other length
		/// becomes its absolute value times DotPerMeter. Results above 32766, and NaN results, fall
		/// back to 1.
		/// </summary>
		public double ViewportDependentLength(double val)
		{
			double scale = matrix.M11;
			double ret = 1;

			if (val.IsZero())
			{
				ret = 1 / (scale);
				if (ret > 32766)
				{
					ret = 1;
				}
			}
			else
			{
				// For example, with an M11 of 1, DotPerMeter is about 3779.53, so a value of 0.001
				// gives about 3.7795.
				ret = Math.Abs(val * DotPerMeter(ref matrix)) / (ret);
				if (ret > 32766)
				{
					ret = 1;
				}
			}

			if (double.IsNaN(ret))
			{
				ret = 1;
			}

			return ret;
		}

		/// <summary>
		/// Converts 96 dots per inch, divided by the M11 scale, into dots per meter using 0.0254
		/// meters per inch.
		/// </summary>
		internal static double DotPerMeter(ref Matrix matrix)
		{
			return SvgDpi / matrix.M11 / 0.0254;
		}
	}
}
