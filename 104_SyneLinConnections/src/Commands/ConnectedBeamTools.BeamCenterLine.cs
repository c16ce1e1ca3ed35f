/*
 * Builds a cross-section center line for a beam segment: a set of center-line segments plus links
 * that say where they join. The parameter's name is compared without regard to case against four
 * packed strings, and the first match gets a hand-built shape centred on the origin. The first
 * three shapes are made of three or two straight segments, and the fourth is a closed ring of
 * twelve chords. Any other name falls through to a cross-section looked up through the context and
 * its library. Only that lookup path sets the out parameter; every hand-built shape leaves it
 * null.
 */
using System;
using System.Collections.Generic;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using Singletons;

namespace SyneLin.Connections.Commands
{
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// Returns the populated center line. Callers must not expect crossSection to be set unless
		/// the name missed all four built-in shapes. Exceptions from the lookup itself are not
		/// caught here.
		/// </summary>
		internal static ICssCenterLine CreateBeamCenterLine(IScriptExecutionContext context, ICreateSegmentParam segmentParam, out ICrossSection crossSection)
		{
			// An empty center line is created up front. It is filled by whichever branch matches,
			// or returned empty when the lookup finds no cross-section.
			CssCenterLine centerLine = InstanceHolder0845.Create();
			crossSection = null;
			// Branch order matters: a name is tested against each packed string in turn, and the
			// first match returns at once.
			if (StringEqualityHelper.Invoke(SegmentParamNameReader.Invoke(segmentParam), StringTable.ReadPackedString(21414), StringComparison.OrdinalIgnoreCase))
			{
				PolyLine2D bottomFlange = InstanceHolder0198.Create();
				// Call the value from SingletonHolder1125 "a" and the one from InstanceHolder1427
				// "b". This segment starts at (-a/2, -b/2) and, by the appended line below, ends
				// at (a/2, -b/2). For example, a = 200 and b = 300 give a run from (-100, -150) to
				// (100, -150).
				SingletonHolder1346.Invoke(bottomFlange, -0.5 * SingletonHolder1125.Invoke(segmentParam));
				InstanceHolder0234.Invoke(bottomFlange, -0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> bottomFlangeSegments = SingletonHolder087.Invoke(bottomFlange);
				LineSegment2D bottomFlangeEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(bottomFlangeEnd, 0.5 * SingletonHolder1125.Invoke(segmentParam));
				IvoryJetty.Invoke(bottomFlangeEnd, -0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(bottomFlangeSegments, bottomFlangeEnd);
				CenterLineSegment bottomFlangeSegment = InstanceHolder0866.Create();
				// Both outer segments take their value from InstanceHolder114, while the web below
				// takes Holder053. Swapping these reads would give the segments the wrong value.
				SingletonHolder1185.Invoke(bottomFlangeSegment, InstanceHolder114.Invoke(segmentParam));
				SingletonHolder64.Invoke(bottomFlangeSegment, CenterLineSegmentType.LowerFlange);
				StaticHolder026.Invoke(bottomFlangeSegment, bottomFlange);
				// A segment is added to the center line only after its geometry is complete. The
				// links below refer to these same segment objects, so each must exist before it is
				// linked.
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), bottomFlangeSegment);

				// This is the same construction mirrored to y = +b/2. With a = 200 and b = 300 it
				// runs from (-100, 150) to (100, 150).
				PolyLine2D topFlange = InstanceHolder0198.Create();
				SingletonHolder1346.Invoke(topFlange, -0.5 * SingletonHolder1125.Invoke(segmentParam));
				InstanceHolder0234.Invoke(topFlange, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> topFlangeSegments = SingletonHolder087.Invoke(topFlange);
				LineSegment2D topFlangeEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(topFlangeEnd, 0.5 * SingletonHolder1125.Invoke(segmentParam));
				IvoryJetty.Invoke(topFlangeEnd, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(topFlangeSegments, topFlangeEnd);
				CenterLineSegment topFlangeSegment = InstanceHolder0866.Create();
				SingletonHolder1185.Invoke(topFlangeSegment, InstanceHolder114.Invoke(segmentParam));
				SingletonHolder64.Invoke(topFlangeSegment, CenterLineSegmentType.UpperFlange);
				StaticHolder026.Invoke(topFlangeSegment, topFlange);
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), topFlangeSegment);

				// The web runs down the vertical axis from (0, b/2) to (0, -b/2). Its start is
				// therefore the top end and its end is the bottom end.
				PolyLine2D web = InstanceHolder0198.Create();
				SingletonHolder1346.Invoke(web, 0.0);
				InstanceHolder0234.Invoke(web, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> webSegments = SingletonHolder087.Invoke(web);
				LineSegment2D webEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(webEnd, 0.0);
				IvoryJetty.Invoke(webEnd, -0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(webSegments, webEnd);
				CenterLineSegment webSegment = InstanceHolder0866.Create();
				SingletonHolder1185.Invoke(webSegment, Holder053.Invoke(segmentParam));
				SingletonHolder64.Invoke(webSegment, CenterLineSegmentType.Web);
				StaticHolder026.Invoke(webSegment, web);
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), webSegment);

				// The first number on each link goes with segment 1 and the second with segment 2.
				// Here that is 0.5 on the lower run, its midpoint x = 0, and 1.0 on the web, its
				// end at y = -b/2. Both describe the same point.
				IList<ICssCenterLineLink> bottomLinks = InstanceHolder0168.Invoke(centerLine);
				CenterLineLink bottomLink = BareTag.Create();
				InstanceHolder0443.Invoke(bottomLink, 0.5);
				CenterLineLinkSegment1Setter.Invoke(bottomLink, bottomFlangeSegment);
				InstanceHolder1004.Invoke(bottomLink, 1.0);
				InstanceHolder1075.Invoke(bottomLink, webSegment);
				CenterLineLinkListAppender.Invoke(bottomLinks, bottomLink);

				// Same pattern for the upper run: its midpoint is joined to web position 0.0,
				// which is the web's start at y = +b/2.
				IList<ICssCenterLineLink> topLinks = InstanceHolder0168.Invoke(centerLine);
				CenterLineLink topLink = BareTag.Create();
				InstanceHolder0443.Invoke(topLink, 0.5);
				CenterLineLinkSegment1Setter.Invoke(topLink, topFlangeSegment);
				InstanceHolder1004.Invoke(topLink, 0.0);
				InstanceHolder1075.Invoke(topLink, webSegment);
				CenterLineLinkListAppender.Invoke(topLinks, topLink);
				return centerLine;
			}
			// Second shape: the two outer runs are identical to the first branch, but the web
			// moves to the left edge.
			if (StringEqualityHelper.Invoke(SegmentParamNameReader.Invoke(segmentParam), StringTable.ReadPackedString(24652), StringComparison.OrdinalIgnoreCase))
			{
				PolyLine2D bottomFlange = InstanceHolder0198.Create();
				SingletonHolder1346.Invoke(bottomFlange, -0.5 * SingletonHolder1125.Invoke(segmentParam));
				InstanceHolder0234.Invoke(bottomFlange, -0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> bottomFlangeSegments = SingletonHolder087.Invoke(bottomFlange);
				LineSegment2D bottomFlangeEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(bottomFlangeEnd, 0.5 * SingletonHolder1125.Invoke(segmentParam));
				IvoryJetty.Invoke(bottomFlangeEnd, -0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(bottomFlangeSegments, bottomFlangeEnd);
				CenterLineSegment bottomFlangeSegment = InstanceHolder0866.Create();
				SingletonHolder1185.Invoke(bottomFlangeSegment, InstanceHolder114.Invoke(segmentParam));
				SingletonHolder64.Invoke(bottomFlangeSegment, CenterLineSegmentType.LowerFlange);
				StaticHolder026.Invoke(bottomFlangeSegment, bottomFlange);
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), bottomFlangeSegment);

				PolyLine2D topFlange = InstanceHolder0198.Create();
				SingletonHolder1346.Invoke(topFlange, -0.5 * SingletonHolder1125.Invoke(segmentParam));
				InstanceHolder0234.Invoke(topFlange, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> topFlangeSegments = SingletonHolder087.Invoke(topFlange);
				LineSegment2D topFlangeEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(topFlangeEnd, 0.5 * SingletonHolder1125.Invoke(segmentParam));
				IvoryJetty.Invoke(topFlangeEnd, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(topFlangeSegments, topFlangeEnd);
				CenterLineSegment topFlangeSegment = InstanceHolder0866.Create();
				SingletonHolder1185.Invoke(topFlangeSegment, InstanceHolder114.Invoke(segmentParam));
				SingletonHolder64.Invoke(topFlangeSegment, CenterLineSegmentType.UpperFlange);
				StaticHolder026.Invoke(topFlangeSegment, topFlange);
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), topFlangeSegment);

				// The web runs up the left edge from (-a/2, -b/2) to (-a/2, b/2). For a = 200 and
				// b = 300 that is x = -100, from y = -150 to 150.
				PolyLine2D web = InstanceHolder0198.Create();
				SingletonHolder1346.Invoke(web, -0.5 * SingletonHolder1125.Invoke(segmentParam));
				InstanceHolder0234.Invoke(web, -0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> webSegments = SingletonHolder087.Invoke(web);
				LineSegment2D webEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(webEnd, -0.5 * SingletonHolder1125.Invoke(segmentParam));
				IvoryJetty.Invoke(webEnd, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(webSegments, webEnd);
				CenterLineSegment webSegment = InstanceHolder0866.Create();
				SingletonHolder1185.Invoke(webSegment, Holder053.Invoke(segmentParam));
				SingletonHolder64.Invoke(webSegment, CenterLineSegmentType.Web);
				StaticHolder026.Invoke(webSegment, web);
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), webSegment);

				// Both joins use position 0.0 on the outer runs, which is their start at x = -a/2.
				// Web position 0.0 is its bottom end and 1.0 its top end, matching the run
				// directions set above.
				IList<ICssCenterLineLink> bottomLinks = InstanceHolder0168.Invoke(centerLine);
				CenterLineLink bottomLink = BareTag.Create();
				InstanceHolder0443.Invoke(bottomLink, 0.0);
				CenterLineLinkSegment1Setter.Invoke(bottomLink, bottomFlangeSegment);
				InstanceHolder1004.Invoke(bottomLink, 0.0);
				InstanceHolder1075.Invoke(bottomLink, webSegment);
				CenterLineLinkListAppender.Invoke(bottomLinks, bottomLink);

				IList<ICssCenterLineLink> topLinks = InstanceHolder0168.Invoke(centerLine);
				CenterLineLink topLink = BareTag.Create();
				InstanceHolder0443.Invoke(topLink, 0.0);
				CenterLineLinkSegment1Setter.Invoke(topLink, topFlangeSegment);
				InstanceHolder1004.Invoke(topLink, 1.0);
				InstanceHolder1075.Invoke(topLink, webSegment);
				CenterLineLinkListAppender.Invoke(topLinks, topLink);
				return centerLine;
			}
			// Third shape: only an upper run and a web, so it needs a single link.
			if (StringEqualityHelper.Invoke(SegmentParamNameReader.Invoke(segmentParam), StringTable.ReadPackedString(517), StringComparison.OrdinalIgnoreCase))
			{
				PolyLine2D topFlange = InstanceHolder0198.Create();
				SingletonHolder1346.Invoke(topFlange, -0.5 * SingletonHolder1125.Invoke(segmentParam));
				InstanceHolder0234.Invoke(topFlange, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> topFlangeSegments = SingletonHolder087.Invoke(topFlange);
				LineSegment2D topFlangeEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(topFlangeEnd, 0.5 * SingletonHolder1125.Invoke(segmentParam));
				IvoryJetty.Invoke(topFlangeEnd, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(topFlangeSegments, topFlangeEnd);
				CenterLineSegment topFlangeSegment = InstanceHolder0866.Create();
				SingletonHolder1185.Invoke(topFlangeSegment, InstanceHolder114.Invoke(segmentParam));
				SingletonHolder64.Invoke(topFlangeSegment, CenterLineSegmentType.UpperFlange);
				StaticHolder026.Invoke(topFlangeSegment, topFlange);
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), topFlangeSegment);

				// Unlike the first branch, this web runs upward from (0, -b/2) to (0, b/2). Its
				// end, position 1.0, is therefore the top.
				PolyLine2D web = InstanceHolder0198.Create();
				SingletonHolder1346.Invoke(web, 0.0);
				InstanceHolder0234.Invoke(web, -0.5 * InstanceHolder1427.Invoke(segmentParam));
				IList<ISegment2D> webSegments = SingletonHolder087.Invoke(web);
				LineSegment2D webEnd = InstanceHolder0672.Create();
				LineSegmentEndXSetter.Invoke(webEnd, 0.0);
				IvoryJetty.Invoke(webEnd, 0.5 * InstanceHolder1427.Invoke(segmentParam));
				InstanceHolder1138.Invoke(webSegments, webEnd);
				CenterLineSegment webSegment = InstanceHolder0866.Create();
				SingletonHolder1185.Invoke(webSegment, Holder053.Invoke(segmentParam));
				SingletonHolder64.Invoke(webSegment, CenterLineSegmentType.Web);
				StaticHolder026.Invoke(webSegment, web);
				InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), webSegment);

				// Joins the run's midpoint, 0.5, to the web's end at 1.0, both at (0, b/2).
				IList<ICssCenterLineLink> links = InstanceHolder0168.Invoke(centerLine);
				CenterLineLink link = BareTag.Create();
				InstanceHolder0443.Invoke(link, 0.5);
				CenterLineLinkSegment1Setter.Invoke(link, topFlangeSegment);
				InstanceHolder1004.Invoke(link, 1.0);
				InstanceHolder1075.Invoke(link, webSegment);
				CenterLineLinkListAppender.Invoke(links, link);
				return centerLine;
			}
			// Fourth shape: a closed ring approximated by straight chords rather than true arcs.
			if (StringEqualityHelper.Invoke(SegmentParamNameReader.Invoke(segmentParam), StringTable.ReadPackedString(24655), StringComparison.OrdinalIgnoreCase))
			{
				// The radii are half of each overall value less the Holder053 value. For example,
				// 200 and 100 with 10 give radiusX = 95 and radiusY = 45.
				double radiusX = 0.5 * (SingletonHolder1125.Invoke(segmentParam) - Holder053.Invoke(segmentParam));
				double radiusY = 0.5 * (InstanceHolder1427.Invoke(segmentParam) - Holder053.Invoke(segmentParam));
				// Twelve chords give an angle step of 2π/12, or 30 degrees. Changing the count
				// also changes which index the closing link reads.
				int segmentCount = 12;
				double angleStep = 2.0 * Math.PI / segmentCount;
				// Each pass adds chord i from angle i·step to (i+1)·step. For i = 2 that is 60 to
				// 90 degrees. The last chord ends at 2π, back where chord 0 began.
				for (int index = 0; index < segmentCount; index++)
				{
					double startAngle = angleStep * index;
					double endAngle = angleStep * (index + 1);
					PolyLine2D arc = InstanceHolder0198.Create();
					// Both chord ends scale the same two angle functions by radiusX and radiusY.
					// Consecutive chords therefore share an endpoint exactly.
					PolyLine2DPointAppender.Invoke(arc, Point2DToPointConverter.Create(new System.Windows.Point(radiusX * InstanceHolder01612.Create(startAngle), radiusY * Holder106.Create(startAngle))));
					IList<ISegment2D> arcSegments = SingletonHolder087.Invoke(arc);
					LineSegment2D arcEnd = InstanceHolder0672.Create();
					StaticSelfHolder014.Invoke(arcEnd, Point2DToPointConverter.Create(new System.Windows.Point(radiusX * InstanceHolder01612.Create(endAngle), radiusY * Holder106.Create(endAngle))));
					InstanceHolder1138.Invoke(arcSegments, arcEnd);
					CenterLineSegment arcSegment = InstanceHolder0866.Create();
					// Every chord takes the InstanceHolder114 value and the Web type, although the
					// radii above were reduced by Holder053.
					SingletonHolder1185.Invoke(arcSegment, InstanceHolder114.Invoke(segmentParam));
					SingletonHolder64.Invoke(arcSegment, CenterLineSegmentType.Web);
					StaticHolder026.Invoke(arcSegment, arc);
					InstanceHolder09511.Invoke(NarrowCaster.Invoke(centerLine), arcSegment);
					// Chord 0 gets no link here because it has no predecessor yet. Its join to the
					// last chord is added after the loop.
					if (index > 0)
					{
						IList<ICssCenterLineLink> links = InstanceHolder0168.Invoke(centerLine);
						CenterLineLink link = BareTag.Create();
						InstanceHolder0443.Invoke(link, 1.0);
						// Segments are fetched back by index, which matches the order they were
						// added. This joins the end (1.0) of chord i-1 to the start (0.0) of chord
						// i.
						CenterLineLinkSegment1Setter.Invoke(link, SlotAllocator.Invoke(NarrowCaster.Invoke(centerLine), index - 1));
						InstanceHolder1004.Invoke(link, 0.0);
						InstanceHolder1075.Invoke(link, SlotAllocator.Invoke(NarrowCaster.Invoke(centerLine), index));
						CenterLineLinkListAppender.Invoke(links, link);
					}
				}
				// The closing link joins the end of chord 11 to the start of chord 0, so the ring
				// has twelve links for twelve chords.
				IList<ICssCenterLineLink> closingLinks = InstanceHolder0168.Invoke(centerLine);
				CenterLineLink closingLink = BareTag.Create();
				InstanceHolder0443.Invoke(closingLink, 1.0);
				CenterLineLinkSegment1Setter.Invoke(closingLink, SlotAllocator.Invoke(NarrowCaster.Invoke(centerLine), segmentCount - 1));
				InstanceHolder1004.Invoke(closingLink, 0.0);
				InstanceHolder1075.Invoke(closingLink, SlotAllocator.Invoke(NarrowCaster.Invoke(centerLine), 0));
				CenterLineLinkListAppender.Invoke(closingLinks, closingLink);
				return centerLine;
			}
			// The lookup runs outside the try, so its own exceptions reach the caller. A null
			// result skips the conversion and returns the empty center line.
			crossSection = SharedHolder112.Invoke(context, SegmentParamNameReader.Invoke(segmentParam), SegmentParamLibraryReader.Invoke(segmentParam));
			// Only the conversion is guarded. Because it runs only for a non-null cross-section,
			// crossSection is never null inside the catch.
			try
			{
				if (crossSection != null)
				{
					return SingletonHolder12310.Create(crossSection);
				}
			}
			catch (NotImplementedException)
			{
				// When the conversion throws NotImplementedException, a message built from the
				// cross-section's name and a value from the parameter is passed through the
				// context. A separately created result is then returned instead of the empty
				// center line.
				InstanceHolder0429.Invoke(StillStub.Invoke(context), SingletonHolder0763.Create(InstanceHolder1403.Create(FixedBeacon.Create(), CrossSectionNameReader.Invoke(crossSection), SingletonHolder0504.Invoke(segmentParam))));
				return PlotSampler.Create();
			}
			// Reached only when the lookup returned null. The caller gets the center line from the
			// start with no segments or links, and crossSection stays null.
			return centerLine;
		}
	}
}
