/*
 * Declares static helpers taking polylines, polygons, regions and sequences of segments keyed by a
 * point, plus a nested holder pairing any geometry object with pen and brush settings; as shown,
 * the CreateSegments overloads return null and every Draw overload does nothing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.Geometry2D
{
	public static class Geom2DDebug
	{
		public static IEnumerable<KeyValuePair<Point, ISegment2D>> CreateSegments(IPolyLine2D polyline)
		{
			return null;
		}

		public static IEnumerable<KeyValuePair<Point, ISegment2D>> CreateSegments(IPolygon2D polygon)
		{
			return null;
		}

		/// <summary>
		/// With params, callers may pass any number of items, or none.
		/// </summary>
		public static void Draw(params SceneHelperItem[] p)
		{
		}

		public static void Draw(IEnumerable<KeyValuePair<Point, ISegment2D>> segments, IEnumerable<IPolyLine2D> polylines, IEnumerable<IRegion2D> regions, IEnumerable<IPolygon2D> polygons, string title = null)
		{
		}

		public static void Draw(IEnumerable<KeyValuePair<Point, ISegment2D>> segments, string title = null)
		{
		}

		public static void Draw(IEnumerable<IPolyLine2D> polylines, string title = null)
		{
		}

		public static void Draw(IEnumerable<IRegion2D> regions, string title = null)
		{
		}

		public sealed class SceneHelperItem
		{
			public Color BrushColor { get; set; }

			/// <summary>
			/// Typed as object, so any geometry kind can be stored here.
			/// </summary>
			public object Geometry { get; set; }

			public Color PenColor { get; set; }

			public double PenThickness { get; set; }

			/// <summary>
			/// None of these constructors assigns a property, so all of them stay at their defaults
			/// until set: zero-valued colors and a thickness of 0.
			/// </summary>
			public SceneHelperItem(object geometry)
			{
			}

			public SceneHelperItem(object geometry, Color penColor)
			{
			}

			public SceneHelperItem(object geometry, Color penColor, double penThickness)
			{
			}
		}
	}
}
