/*
 * Turns a 1D member into span elements. A member without tapered spans gets one span element per
 * existing element, all with the member's cross-section. For a tapered member,
 * ResolveDiscontinuity first makes the span list one continuous run from 0 to 1 of the member
 * length, filling gaps with the member's own section. Each span is then cut at element ends, with
 * sections interpolated at the cuts. CreateSpanElement turns every piece into an element with
 * geometry, alignment offsets, rotation and element eccentricities.
 */
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alignment = SyneLin.OpenModel.Model.Alignment;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Creates spans separated by positions of intermediate supports
	/// </summary>
	public class SpanElementCreator:ISpanElementCreator 
	{
		private static readonly IIdeaLogger? ideaLogger = IdeaDiagnostics.GetLogger("structuralmodeltools.spanelementcreator");

		public IList<ISpanElement> GetElements(IMember1D member, bool mergeMemberElements = true)
		{
			if (member.IsTapered && (member.MemberTapered?.Spans?.Any()==true))
			{
				ideaLogger?.LogTrace($"Member {member.Name} is tapered.");
				double memberLength = 0;
				// Holds cumulative lengths at each element end. For example, elements of 2, 3 and
				// 5 give [2, 5, 10] and memberLength 10. The list stays empty when merging is off,
				// so each span then yields one piece.
				List<double> memberElementsLenght = new List<double>(member.Elements1D.Count);
				for (int elemIt = 0; elemIt < member.Elements1D.Count; elemIt++)
				{
					double elementLenght = member.Elements1D[elemIt].LineSegment.GetLength();
					memberLength += elementLenght;
					if (mergeMemberElements)
					{
						memberElementsLenght.Add(memberLength);
					}
				}

				var spanElements = new List<ISpanElement>();
				IList<ISpan> spanset = ResolveDiscontinuity(member.MemberTapered.Spans, member.CrossSection);
				for (int membrIt = 0; membrIt < spanset.Count; membrIt++)
				{
					var span = spanset[membrIt];
					// Span positions are fractions of member length, so 0.3–0.8 on length 10
					// covers 3 to 8.
					double absSpanStart = span.StartPosition * memberLength;
					double absSpanEnd = span.EndPosition * memberLength;

					// Only element ends strictly inside the span become cut points. With [2, 5,
					// 10] and 3 to 8, the span is cut at 5 into 3–5 and 5–8.
					double previousCrossSectionStart = absSpanStart;
					ICrossSection? previousCrossSectionBegin = span.StartCrossSection;
					ICrossSection? previousCrossSectionEnd = span.EndCrossSection;

					// Merge generated spans using positions of member's elements
					foreach (var absLength in memberElementsLenght
						.SkipWhile(x => x.IsLesserOrEqual(absSpanStart))
						.TakeWhile(x => x.IsLesser(absSpanEnd))
						.ToArray())
					{
						// interpolate proper shape for generated span element with length given by position of member's element(s)
						ICrossSection? spanBeginCs = null;
						// Interpolation runs only while the piece's start section differs from an
						// existing span end section. The ratio is measured along the whole span
						// between the span's original sections, e.g. (5 − 3) / (8 − 3) = 0.4.
						if (previousCrossSectionBegin != previousCrossSectionEnd && previousCrossSectionEnd != null)
						{
							double position = (absLength - absSpanStart) / (absSpanEnd - absSpanStart);
							try
							{
								spanBeginCs = CrossSectionInterpolation.InterpolateCrossSection(span.StartCrossSection, span.EndCrossSection, false, position);
							}
							catch (ArgumentException ex)
							{
								ideaLogger.LogInformation("Unable to interpolate cross-section", ex);
							}
						}

						// Without an interpolated section, the piece keeps a constant section
						// equal to its start.
						if (spanBeginCs == null)
						{
							spanBeginCs = previousCrossSectionBegin;
						}

						var generatedSpan = new SpanGenerated
						{
							Id = span.Id,
							StartPosition = previousCrossSectionStart / memberLength,
							EndPosition = absLength / memberLength,
							StartCrossSection = previousCrossSectionBegin,
							EndCrossSection = spanBeginCs
						};

						if (generatedSpan.EndPosition.IsLesserOrEqual(1))
						{
							spanElements.Add(CreateSpanElement(member, generatedSpan));
						}
						previousCrossSectionStart = absLength;
						previousCrossSectionBegin = spanBeginCs;
					}

					// The last piece runs from the last cut, or from the span start if there was
					// no cut, to the span end with the span's end section.
					var spanGenerated = new SpanGenerated
					{
						Id = span.Id,
						StartPosition = previousCrossSectionStart / memberLength,
						EndPosition = span.EndPosition,
						StartCrossSection = previousCrossSectionBegin,
						EndCrossSection = previousCrossSectionEnd
					};
					if (spanGenerated.EndPosition.IsLesserOrEqual(1))
					{
						spanElements.Add(CreateSpanElement(member, spanGenerated));
					}
				}
				return spanElements;
			}
			else
			{
                ideaLogger?.LogTrace($"Member {member.Name} is prismatic.");
				// In the prismatic case, each element keeps its id, eccentricities, cardinal
				// points, segment and rotation, and only the begin section is set from the member.
				return member.Elements1D.Select(e => new SpanElement(e.Id)
				{
					CrossSectionBegin = member.CrossSection,
					EccentricityBegin = e.EccentricityBegin,
					EccentricityEnd = e.EccentricityEnd,
					EccentricityReference = e.EccentricityReference,
					CardinalPoints = e.CardinalPoints,
					LineSegment = e.LineSegment,
					RotationRx = e.RotationRx
				}).ToArray();
			}
		}

		/// <summary>
		/// Takes the valid spans in list order, without sorting. It builds a list that starts at 0
		/// and has no gaps or overlaps, with every span oriented from lower to higher position.
		/// </summary>
		private static IList<ISpan> ResolveDiscontinuity(IList<ISpan> spans, ICrossSection memberCrossSection)
		{
			spans = GetValidSpans(spans);

			var spanCorrected = new List<ISpan>();

			for (int spanIt = 0; spanIt < spans.Count; spanIt++)
			{
				double lastPosition = spanCorrected.Count == 0 ? 0 : spanCorrected[spanCorrected.Count - 1].EndPosition;
				if (lastPosition.IsGreaterOrEqual(1)) break;

				var span = spans[spanIt];
				double spanStart = Math.Min(span.StartPosition, span.EndPosition);
				// A gap is filled with a piece that has the member's section, no end section and
				// no id, and the span is still added below. For example, a previous end of 0.4 and
				// a span of 0.5–0.8 give 0.4–0.5 plus 0.5–0.8.
				if (lastPosition.IsLesser(spanStart))
				{
					// insert member cs and set end of the span as start of discontinuity
					var spanTemp = new SpanGenerated
					{
						StartPosition = lastPosition,
						EndPosition = spanStart,
						StartCrossSection = memberCrossSection
					};
					spanCorrected.Add(spanTemp);
				}
				else if (lastPosition.IsGreater(spanStart))
				{
					double spanEnd = Math.Max(span.StartPosition, span.EndPosition);
					// An overlapping span already covered to its end is dropped; otherwise it is
					// trimmed to start at the previous end and keeps its original sections. For
					// example, previous end 0.6 with span 0.5–0.8 gives 0.6–0.8, and a first span
					// of −0.2–0.3 becomes 0–0.3.
					if (!lastPosition.IsLesserOrEqual(spanEnd)) continue;

					var reverse = span.StartPosition > span.EndPosition;
					var spanTemp = new SpanGenerated
					{
						Id = span.Id,
						StartPosition = lastPosition,
						EndPosition = spanEnd,
						StartCrossSection = reverse ? span.EndCrossSection : span.StartCrossSection,
						EndCrossSection = reverse ? span.StartCrossSection : span.EndCrossSection
					};
					spanCorrected.Add(spanTemp);
					continue;
				}
				// A reversed span is flipped so its positions ascend, and its sections are swapped
				// to match.
				if (span.StartPosition > span.EndPosition)
				{
					SpanGenerated spanTemp = new SpanGenerated
					{
						Id = span.Id,
						StartPosition = span.EndPosition,
						EndPosition = span.StartPosition,
						StartCrossSection = span.EndCrossSection,
						EndCrossSection = span.StartCrossSection
					};
					spanCorrected.Add(spanTemp);
					continue;
				}
				spanCorrected.Add(span);
			}

			// At least one span must survive GetValidSpans; otherwise Last throws
			// InvalidOperationException.
			var lastSpan = spanCorrected.Last();
			if (lastSpan.EndPosition.IsLesser(1))
			{
				// insert member cs
				var spanTemp = new SpanGenerated
				{
					StartPosition = lastSpan.EndPosition,
					EndPosition = 1,
					StartCrossSection = memberCrossSection
				};
				spanCorrected.Add(spanTemp);
			}
			else if (lastSpan.EndPosition.IsGreater(1))
			{
				var spanTemp = new SpanGenerated
				{
					Id = lastSpan.Id,
					StartPosition = lastSpan.StartPosition,
					EndPosition = 1,
					StartCrossSection = lastSpan.StartCrossSection,
					EndCrossSection = lastSpan.EndCrossSection
				};

				if (spanTemp.StartPosition.IsEqual(spanTemp.EndPosition)) // don't add zero length spans
				{
					spanCorrected.RemoveAt(spanCorrected.Count - 1);
				}
				else
				{
					spanCorrected[spanCorrected.Count - 1] = spanTemp;
				}
			}
			return spanCorrected;
		}

		private static IList<ISpan> GetValidSpans(IList<ISpan> spans)
		{
			// Keeps spans of nonzero length that have some endpoint at or above 0 and some
			// endpoint at or below 1. For example, −0.2–0.3 is kept, while 1.2–1.5 and −0.5–−0.1
			// are not.
			return spans.Where(s => (s.StartPosition.IsGreaterOrEqual(0) || s.EndPosition.IsGreaterOrEqual(0)) 
				&& (s.StartPosition.IsLesserOrEqual(1) || s.EndPosition.IsLesserOrEqual(1))
				&& !s.StartPosition.IsEqual(s.EndPosition)).ToArray();
		}

		/// <summary>
		/// Calculates the required eccentricities of a member element for specified cross-section shape according to cross-section alignment.
		/// </summary>
		/// <param name="alignment">cross-section alignment</param>
		/// <param name="currentCrossSection">current cross-section</param>
		/// <param name="baseCrossSection">base member cross-section shape</param>
		/// <returns>Eccentricity</returns>
		private static Point CalculateAlignmentEccentricity(Alignment alignment, ICrossSection currentCrossSection, ICrossSection baseCrossSection)
		{
			// Returns the offset that moves the current section's chosen bounds edge onto the same
			// edge of the base section. Top and bottom give the y value and left and right give
			// the z value; any other alignment gives zero. The z value is returned in Point.X and
			// the y value in Point.Y.
			if (alignment == Alignment.None) return default;

			var current = currentCrossSection.Bounds;
			var baseCs = baseCrossSection.Bounds;

			double eccentricityy = 0;
			double eccentricityz = 0;

			switch (alignment)
			{
				case Alignment.Bottom:
					eccentricityy = baseCs.Bottom - current.Bottom;
					break;
				case Alignment.Top:
					eccentricityy = baseCs.Top - current.Top;
					break;
				case Alignment.Left:
					eccentricityz = baseCs.Left - current.Left;
					break;
				case Alignment.Right:
					eccentricityz = baseCs.Right - current.Right;
					break;
				case Alignment.BottomLeft:
					eccentricityy = baseCs.Bottom - current.Bottom;
					eccentricityz = baseCs.Left - current.Left;
					break;
				case Alignment.BottomRight:
					eccentricityy = baseCs.Bottom - current.Bottom;
					eccentricityz = baseCs.Right - current.Right;
					break;
				case Alignment.TopLeft:
					eccentricityy = baseCs.Top - current.Top;
					eccentricityz = baseCs.Left - current.Left;
					break;
				case Alignment.TopRight:
					eccentricityy = baseCs.Top - current.Top;
					eccentricityz = baseCs.Right - current.Right;
					break;
			}

			return new Point(eccentricityz, eccentricityy);
		}

		public SpanElement CreateSpanElement(IMember1D member, ISpan s)
		{
			var crossSection = member.CrossSection;
			var begin = CalculateAlignmentEccentricity(member.Alignment, s.StartCrossSection, crossSection);
			// Pieces without an end section, such as gap fillers, use their start section for the
			// end offset.
			var end = CalculateAlignmentEccentricity(member.Alignment, s.EndCrossSection ?? s.StartCrossSection, crossSection);

			var p = member.Geometry.GetPartialPolyline(s.StartPosition, s.EndPosition);
			ISegment3D line;
			if (s.StartPosition.IsGreater(0) && p.Count > 1)
			{
				// workaround - creating first span element on the point of first segment can cause
				// incorrect geometry segment id for the first span element (all spans will be moved one to the right)
				// because the first span is connected on nodes directly
				line = p[1]; 
			}
			else
			{
				line = p[0]; 
			}
			// The along-member eccentricity component is 0; the Point's X goes into Eccentricity.Y
			// and its Y into Eccentricity.Z.
			var spanElement = new SpanElement(s)
			{
				CrossSectionBegin = s.StartCrossSection,
				CrossSectionEnd = s.EndCrossSection,
				EccentricityBegin = new Eccentricity(0, begin.X, begin.Y),
				EccentricityEnd = new Eccentricity(0, end.X, end.Y),
				LineSegment = line
			};

			// The element is looked up on the segment found just past the span start. Its rotation
			// is copied, and its begin and end eccentricities are added component by component
			// onto the alignment offsets.
			var segment = member.Geometry.GetSegmentAtPosition(s.StartPosition + 0.001, out var length, out var index);

			var el1D = segment != null ? member.GetElementOnSegment(segment) : null;
			if (el1D != null)
			{
				spanElement.RotationRx = el1D.RotationRx;
				if (el1D.HasEccentricity)
				{
					var (eccentricityBegin, eccentricityEnd) = el1D.GetEccentricities(false, true, true, false, false);
					spanElement.EccentricityBegin.X += eccentricityBegin.DirectionX;
					spanElement.EccentricityBegin.Y += eccentricityBegin.DirectionY;
					spanElement.EccentricityBegin.Z += eccentricityBegin.DirectionZ;

					spanElement.EccentricityEnd.X += eccentricityEnd.DirectionX;
					spanElement.EccentricityEnd.Y += eccentricityEnd.DirectionY;
					spanElement.EccentricityEnd.Z += eccentricityEnd.DirectionZ;
				}
			}
			return spanElement;
		}

	}
}
