using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The cross-section at a place between the begin and end sections of a tapered element or
	/// span: relPos is the relative position (0 at the begin, 1 at the end).
	/// </summary>
	public static class CrossSectionInterpolation
	{
		/// <summary>
		/// Where both ends are the same section (the same object or the same id) the begin section
		/// itself; else a copy of the begin section (its topology: components, outlines, openings,
		/// segments) whose vertices are moved linearly toward those of the end section at relPos,
		/// each matched by its order. The copy is kept in no container.
		/// </summary>
		public static ICrossSection InterpolateCrossSection(ICrossSection begin, ICrossSection end, bool taperedBeamDesingMember, double relPos)
		{
			// taperedBeamDesingMember: the callers give it, but no line shows its effect; it changes nothing here.
			if (begin == end || begin.Id == end.Id)
			{
				return begin;
			}

			var css = new CrossSectionGeneral
			{
				CrossSectionType = begin.CrossSectionType,
				CrossSectionRotation = begin.CrossSectionRotation,
				MPRLName = begin.MPRLName,
			};
			css.Name = begin.Name;
			for (int i = 0; i < begin.Components.Items.Count; i++)
			{
				ICssComponent component = begin.Components.Items[i];
				IRegion2D endRegion = end.Components.Items[i].Geometry;
				var region = new Region2D(component.Geometry);
				region.Outline = Interpolate(region.Outline, endRegion.Outline, relPos);
				for (int j = 0; j < region.Openings.Count; j++)
				{
					region.Openings[j] = Interpolate(region.Openings[j], endRegion.Openings[j], relPos);
				}

				css.Items.Add(new CssComponent(region, component.Material) { Id = component.Id, Phase = component.Phase });
			}

			return css;
		}

		/// <summary>
		/// The polyline (a copy) with its start point and the end points (and the middle points of
		/// arcs) of its segments moved toward those of the other polyline.
		/// </summary>
		private static IPolyLine2D Interpolate(IPolyLine2D polyLine, IPolyLine2D other, double relPos)
		{
			polyLine.StartPoint = Interpolate(polyLine.StartPoint, other.StartPoint, relPos);
			for (int i = 0; i < polyLine.Segments.Count; i++)
			{
				ISegment2D segment = polyLine.Segments[i];
				ISegment2D otherSegment = other.Segments[i];
				segment.EndPoint = Interpolate(segment.EndPoint, otherSegment.EndPoint, relPos);
				var arc = segment as CircularArcSegment2D;
				var otherArc = otherSegment as CircularArcSegment2D;
				if (arc != null && otherArc != null)
				{
					arc.Point = Interpolate(arc.Point, otherArc.Point, relPos);
				}
			}

			return polyLine;
		}

		private static Point Interpolate(Point a, Point b, double relPos)
		{
			return a + (b - a) * relPos;
		}
	}
}
