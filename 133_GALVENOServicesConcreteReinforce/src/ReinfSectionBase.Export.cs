/*
 * Writes a reinforced section out as tab-separated text, one row per line, with fixed marker lines
 * that open and close each block. The method reads the section's own collections in a fixed order:
 * linear bar groups, two-way slab groups, stirrups, looped bars, prestressing groups and other
 * prestressing groups. Each numeric value except the bar count goes through a converter that is
 * fetched once at the start, and the result is cast to string. A mode object chooses between a
 * separate old bar format, the full export, or only the header and the closing marker.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SolverService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using GALVENO.DataModel;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// Class defines Reinforced section in concrete (can be 1D or 2D section).
	/// </summary>
	[System.Runtime.InteropServices.Guid("FF373D9B-2A39-4D93-A855-3E65D16D9025")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Xml.Serialization.XmlInclude(typeof(ReinfSection2D))]
	[System.Xml.Serialization.XmlInclude(typeof(ReinfSection))]
	public abstract partial class ReinfSectionBase : ElementWithAttributes, IReinforcedSection, IReinforcedSectionCom,IReinforcedSectionObserver
    {
		/// <summary>
		/// Picks the output from the mode object's ToString value. "OldBarsFormat" hands the whole
		/// job to _oldBarsFormat. "TopAndBottom" and "SurroundingPoints" both take the same
		/// full-export path. Any other value gives only the header row and the final end marker.
		/// obj.ToString() is called before anything else, so a null obj throws
		/// NullReferenceException.
		/// </summary>
		private string ExportReinfSectData(object obj)
		{
			if (obj.ToString() == "OldBarsFormat")
			{
				return _oldBarsFormat();
			}

			// The converters are made once and reused for every row: plc for bar, stirrup and
			// looped-bar lengths, glc only for bundle offsets, cc only for looped-bar ratios, and
			// ac for all angles.
			PLConverter plc = Length.GetInApplicationUnitConverter();
			GLConverter glc = SectionGeometricLength.GetInApplicationUnitConverter();
			CoeffConverter cc = Coefficient.GetInApplicationUnitConverter();
			Stress.GetInApplicationUnitConverter();
			AngleConverter ac = Angle.GetInApplicationUnitConverter();
			// sectLength is the target spacing for the points sampled along stirrup arcs in the
			// middle-fork case below.
			double sectLength = 15;
			string xtext = string.Empty;
			// The header row is written in every mode except OldBarsFormat. Its column titles are
			// fixed text and do not come from the converters.
			xtext += "section geometry: section shape has to be defined" + '\t' + "minusY /mm" + '\t' + "minusZ /mm" + '\t' + "plusY /mm" + '\t' + "plusZ /mm" + Environment.NewLine;
			if (obj.ToString() == "TopAndBottom" || obj.ToString() == "SurroundingPoints")
			{
				xtext = xtext + ReinforcementName(this);
			}
			if (obj.ToString() == "TopAndBottom" || obj.ToString() == "SurroundingPoints")
			{
				// Linear groups are all groups that do not implement
				// IReinfBarsGroupUniformTwoWaySlab. Their block, with its start and end markers,
				// is written only when at least one such group exists, so an empty or slab-only
				// collection leaves the block out.
				if (this.ReinforcingBarsGroups != null)
				{
					if (this.ReinforcingBarsGroups.Values.Count() > 0)
					{
						if (this.ReinforcingBarsGroups.Values.Count(l => !(l is IReinfBarsGroupUniformTwoWaySlab)) > 0)
						{
							xtext = xtext + "reinforcement: linear reinforcement defined" + Environment.NewLine;
							foreach (IReinfBarsGroupBase linGr in this.ReinforcingBarsGroups.Values.Where(l => !(l is IReinfBarsGroupUniformTwoWaySlab)))
							{
								// A group is written as one compact row only when it has at least
								// two bars, is linear, has regular bars and contains no bundle.
								// Any other group, including a group with a single bar, falls
								// through to the per-bar rows below.
								if (linGr.ReinfBars.Count > 1)
								{
									if (linGr.IsLinearGroup)
									{
										if (linGr.Bars.IsRegular)
										{
											if (!linGr.ReinfBars.Any(b => b.IsBundle))
											{
												// The compact row holds the count, the diameter of
												// bar 0, the X and Y of bar 0, and the X and Y of
												// the last bar. For example, 4 bars running from
												// (-100, 50) to (100, 50) give the row 4, diameter,
												// -100, 50, 100, 50, in converted units.
												int barsCnt = linGr.ReinfBars.Count;
												xtext = xtext + barsCnt + '\t';
												xtext = xtext + (string)plc.Convert(linGr.ReinfBars[0].Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(linGr.ReinfBars[0].Position.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(linGr.ReinfBars[0].Position.Y, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(linGr.ReinfBars[linGr.ReinfBars.Count - 1].Position.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(linGr.ReinfBars[linGr.ReinfBars.Count - 1].Position.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
												// continue skips the per-bar loop, so a compact
												// group is never written a second time.
												continue;
											}
										}
									}
								}
								// Each per-bar row holds "new bar", the diameter, X and Y. A
								// bundled bar adds "bundle add" followed by its offset, start
								// angle and end angle. The offset uses the section geometric
								// converter, not plc.
								foreach (IReinfBarBase bar in linGr.ReinfBars)
								{
									xtext = xtext + "new bar" + '\t';
									xtext = xtext + (string)plc.Convert(bar.Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
									xtext = xtext + (string)plc.Convert(bar.Position.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
									xtext = xtext + (string)plc.Convert(bar.Position.Y, typeof(double), null, CultureInfo.CurrentCulture);
									if (bar.IsBundle)
									{
										xtext = xtext + '\t' + "bundle add" + '\t';
										xtext = xtext + (string)glc.Convert(bar.BundleOffset, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
										xtext = xtext + (string)ac.Convert(bar.BundleStartAngle, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
										xtext = xtext + (string)ac.Convert(bar.BundleEndAngle, typeof(double), null, CultureInfo.CurrentCulture);
									}
									xtext = xtext + Environment.NewLine;
								}
							}
							xtext = xtext + "end of linear reinforcement";
							xtext = xtext + Environment.NewLine;
						}
						// The slab block is written when any group implements the two-way slab
						// interface, whether or not a linear block was written before it.
						if (this.ReinforcingBarsGroups.Values.Any(l => l is IReinfBarsGroupUniformTwoWaySlab))
						{
							xtext = xtext + "two way slab membrane reinforcement: surface reinforcement defined" + Environment.NewLine;
							foreach (IReinfBarsGroupBase slabGroup in this.ReinforcingBarsGroups.Values.Where(l => l is IReinfBarsGroupUniformTwoWaySlab))
							{
								var slab = slabGroup as IReinfBarsGroupUniformTwoWaySlab;
								// Slab groups with no bars are skipped, because the row takes the
								// Y of ReinfBars[0] as the layer position. Diameter, distance and
								// angle come from the group itself.
								if (slab.ReinfBars.Count > 0)
								{
									xtext = xtext + (string)plc.Convert(slab.Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
									xtext = xtext + (string)plc.Convert(slab.Distance, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
									xtext = xtext + (string)ac.Convert(slab.Angle, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
									xtext = xtext + (string)plc.Convert(slab.ReinfBars[0].Position.Y, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
									// Any reinforcement attribute other than Hole is written as
									// "notch".
									xtext = xtext + (slab.ReinforcementType == ReinforcementAttribute.Hole ? "hole" : "notch");
									// The end of the row depends on TypeFirstBarEDist. DistSides
									// and the box text (any value other than DistSides or Cover)
									// end with their own line break, and the break added after
									// this branch then follows it, so those rows are followed by
									// an empty line. Cover appends the edge distance and ends with
									// that single break.
									if (slab.TypeFirstBarEDist == TypeFirstBarEdgeDist.DistSides)
									{
										xtext = xtext + "position specified by distance from sides" + Environment.NewLine;
									}
									else if (slab.TypeFirstBarEDist == TypeFirstBarEdgeDist.Cover)
									{
										xtext = xtext + "first bar edge distance" + '\t';
										xtext = xtext + (string)plc.Convert(slab.FirstBarEDist, typeof(double), null, CultureInfo.CurrentCulture);
									}
									else
									{
										xtext = xtext + "first bar box" + Environment.NewLine;
									}
									xtext = xtext + Environment.NewLine;
								}
							}
							xtext = xtext + "end of two way slab reinforcement";
							xtext = xtext + Environment.NewLine;
						}
					}
				}
				// The stirrup block is written when the shear reinforcement holds any stirrup
				// values. Looped bars are handled separately below, so a section with only looped
				// bars gets no stirrup block.
				if (this.ShearReinForcement != null)
				{
					if (this.ShearReinForcement.Values.Count() > 0)
					{
						xtext = xtext + "new shear reinforcement -  check/draw/define Stirrups" + Environment.NewLine;
						foreach (IOneStirrup sh in this.ShearReinForcement.Values)
						{
							// Each stirrup has a description line, then a properties row
							// (diameter, mandrel diameter, polyline or arc, 2D angle), then two
							// fixed captions. Its point list comes from the first case that
							// matches: middle fork, dependence on longitudinal bars, a single
							// polyline vertex, or plain vertex positions.
							xtext = xtext + "stirrup description" + Environment.NewLine;
							xtext = xtext + "diameter" + '\t';
							xtext = xtext + (string)plc.Convert(sh.Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(sh.DiameterOfMandrel, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (sh.IsPolyline ? "polyline" : "arc") + '\t';
							// The 2D stirrup angle is passed through the angle converter.
							xtext = xtext + (string)ac.Convert(this.GetAngle2D(sh), typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
							xtext = xtext + "circumferential regions:" + Environment.NewLine;
							xtext = xtext + "stirrup points:" + Environment.NewLine;

							// For a middle fork, the half-shape polyline is built from the whole
							// shear reinforcement, not just this stirrup. Its start point is
							// written first. Each line segment then adds its end point, and each
							// circular arc is replaced by sampled interior points.
							if (sh.IsMiddleFork)
							{
								IPolyLine2D pl = GetPolyLineHalfMainWithMiddleFork(this.ShearReinForcement, sh, false);
								if (pl != null)
								{
									if (pl.Segments.Count > 0)
									{
										xtext = xtext + (string)plc.Convert(pl.StartPoint.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
										xtext = xtext + (string)plc.Convert(pl.StartPoint.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
										System.Windows.Point ptc = pl.StartPoint;
										foreach (GALVENO.Geometry2D.ISegment2D seg in pl.Segments)
										{
											if (seg is GALVENO.Geometry2D.LineSegment2D)
											{
												xtext = xtext + (string)plc.Convert(seg.EndPoint.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(seg.EndPoint.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
											}
											else if (seg is GALVENO.Geometry2D.CircularArcSegment2D)
											{
												// ptc is the running start of the current segment.
												// It is passed by reference to both arc helpers, and
												// after each segment it is set to that segment's end
												// point, whatever the helpers did to it.
												double pom = GetArcSegmentLength(seg as GALVENO.Geometry2D.CircularArcSegment2D, ref ptc);
												// Max(sectLength, 5) is 15 while sectLength stays
												// 15, so the count is floor(length / 15). A 50-long
												// arc gives 3 divisions. A 45-long arc is an exact
												// multiple, so the check below raises it to 4,
												// giving a step of 0.25 and 3 interior points. A
												// 10-long arc gives 0 divisions and no points. A
												// zero-length arc counts as an exact multiple, rises
												// to 1 division with step 1, and writes no points.
												int dividen = (int)(pom / System.Math.Max(sectLength, 5d));
												if (FloatExtensions.EQ(pom / sectLength, dividen, 1e-10))
												{
													dividen++;
												}
												// The parameter step is the inverse of the
												// divisions: 3 divisions give a step of 1/3, so 2
												// interior points are written. An arc shorter than 5
												// mm gives 0 divisions and an infinite step, so no
												// arc points are written.
												double delta = 1.0 / dividen;
												// The tolerant less-than stops before param reaches
												// 1, so the arc's end is never sampled. It also
												// keeps rounding from repeated addition from adding
												// an extra point at about 1.
												for (double param = delta; FloatExtensions.LT(param, 1d, 1e-10); param = param + delta)
												{
													System.Windows.Point posInParam = GetPositionInArcSegmentParam(seg as GALVENO.Geometry2D.CircularArcSegment2D, ref ptc, param);
													xtext = xtext + (string)plc.Convert(posInParam.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
													xtext = xtext + (string)plc.Convert(posInParam.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
												}
											}
											// Line and arc segments both move ptc on; any other
											// segment kind writes nothing but still moves ptc.
											ptc = seg.EndPoint;
										}
									}
								}
							}
							else if (sh.StirrupDependedOnLongBars())
							{
								// The generator gets the input vertexes, the closed flag and the
								// stirrup diameter, and returns the points to write. A null result
								// writes no points.
								IList<System.Windows.Point> points = StirrupShapeGenerator.Instance.GetStirrupPoints(sh.InpVertexes, sh.IsClosed, sh.Diameter);
								if (points != null)
								{
									foreach (System.Windows.Point pt in points)
									{
										xtext = xtext + (string)plc.Convert(pt.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
										xtext = xtext + (string)plc.Convert(pt.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
									}
									// For a closed stirrup whose list does not already end at its
									// start (relative tolerance 1e-9), the first point is written
									// again so the list forms a loop. A list with only one point
									// is never closed this way.
									if (sh.IsClosed)
									{
										if (points.Count > 1)
										{
											if (!FloatExtensions.AboutRel(points[0], points[points.Count - 1], 1e-9))
											{
												xtext = xtext + (string)plc.Convert(points[0].X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(points[0].Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
											}
										}
									}
								}
							}
							else if (sh.InpVertexes.Count == 1)
							{
								// A lone vertex gives points only when it is a polyline vertex
								// with a non-null polyline. Each segment, arcs included, adds just
								// its end point, without the arc sampling used for the middle
								// fork. Any other single vertex writes no points.
								IInputVertexBase firstVertex = sh.InpVertexes.FirstOrDefault();
								if (firstVertex != null && firstVertex is IInputVertexPolyLine)
								{
									IPolyLine2D vertexPolyLine = (firstVertex as IInputVertexPolyLine).StirrupPolyline;
									if (vertexPolyLine != null)
									{
										xtext = xtext + (string)plc.Convert(vertexPolyLine.StartPoint.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
										xtext = xtext + (string)plc.Convert(vertexPolyLine.StartPoint.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
										foreach (GALVENO.Geometry2D.ISegment2D seg in vertexPolyLine.Segments)
										{
											xtext = xtext + (string)plc.Convert(seg.EndPoint.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
											xtext = xtext + (string)plc.Convert(seg.EndPoint.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
										}
									}
								}
							}
							else
							{
								foreach (IInputVertexBase vertex in sh.InpVertexes)
								{
									// Each remaining vertex must be an InputVertexBase, since the
									// direct cast throws InvalidCastException for any other
									// implementation. The closing rule below works like the
									// generated-points case but compares vertex positions.
									InputVertexBase ivb = (InputVertexBase)vertex;
									xtext = xtext + (string)plc.Convert(ivb.Position.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
									xtext = xtext + (string)plc.Convert(ivb.Position.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
								}
								if (sh.IsClosed)
								{
									if (sh.InpVertexes.Count > 1)
									{
										if (!FloatExtensions.AboutRel((sh.InpVertexes[0] as InputVertexBase).Position, (sh.InpVertexes[sh.InpVertexes.Count - 1] as InputVertexBase).Position, 1e-9))
										{
											xtext = xtext + (string)plc.Convert((sh.InpVertexes[0] as InputVertexBase).Position.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
											xtext = xtext + (string)plc.Convert((sh.InpVertexes[0] as InputVertexBase).Position.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
										}
									}
								}
							}
							// This caption is written for every stirrup. The bar rows under it
							// appear only for stirrups tied to longitudinal bars that have at
							// least one around-bar vertex.
							xtext = xtext + "new bars - next lap of bars" + Environment.NewLine;
							if (sh.StirrupDependedOnLongBars())
							{
								if (sh.InpVertexes.Any(inp => inp is IInputVertexAroundReinfBarID))
								{
									xtext = xtext + "circumferential region :" + Environment.NewLine;
									foreach (IInputVertexBase vertex in sh.InpVertexes.Where(inp => inp is IInputVertexAroundReinfBarID))
									{
										IInputVertexAroundReinfBarID inpArBarID = vertex as IInputVertexAroundReinfBarID;
										if (inpArBarID != null)
										{
											// Each around-bar vertex is looked up by bar ID
											// through GetBar over the linear groups. IDs that
											// match no bar are skipped, so there can be fewer rows
											// than vertexes.
											IReinfBarBase bar = GetBar(this.ReinforcingBarsGroups, inpArBarID.ReinforcementBarID);
											if (bar != null)
											{
												xtext = xtext + (string)plc.Convert(bar.Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(bar.Position.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
												xtext = xtext + (string)plc.Convert(bar.Position.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
											}
										}
									}
									// For a closed stirrup, the first bar row is repeated when the
									// first and last around-bar vertices name different bars,
									// which closes the loop. When they name the same bar, the list
									// is already closed.
									if (sh.IsClosed)
									{
										IInputVertexAroundReinfBarID inpArBarID1Fst = sh.InpVertexes.FirstOrDefault(inp => inp is IInputVertexAroundReinfBarID) as IInputVertexAroundReinfBarID;
										IInputVertexAroundReinfBarID inpArBarID1Lst = sh.InpVertexes.LastOrDefault(inp => inp is IInputVertexAroundReinfBarID) as IInputVertexAroundReinfBarID;
										if (inpArBarID1Fst != null && inpArBarID1Lst != null)
										{
											if (inpArBarID1Fst.ReinforcementBarID != inpArBarID1Lst.ReinforcementBarID)
											{
												IReinfBarBase bar1Fst = GetBar(this.ReinforcingBarsGroups, inpArBarID1Fst.ReinforcementBarID);
												if (bar1Fst != null)
												{
													xtext = xtext + (string)plc.Convert(bar1Fst.Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
													xtext = xtext + (string)plc.Convert(bar1Fst.Position.X, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
													xtext = xtext + (string)plc.Convert(bar1Fst.Position.Y, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
												}
											}
										}
									}
									xtext = xtext + "new bar-stirrup with close loop1 " + Environment.NewLine;
								}
							}
							// An empty line ends each stirrup's record.
							xtext = xtext + Environment.NewLine;
						}
						xtext = xtext + "end of stirrups";
						xtext = xtext + Environment.NewLine;
					}
				}
				// Looped bars are checked whenever the shear reinforcement object exists, even if
				// it holds no stirrups.
				if (this.ShearReinForcement != null)
				{
					if (this.ShearReinForcement.ShearLoopedBars.Count > 0)
					{
						xtext = xtext + "looped bars" + Environment.NewLine;
						// All plain looped bars are written before all 2D ones, whatever their
						// order in the collection.
						foreach (IShearLoopedBars shLooBar in this.ShearReinForcement.ShearLoopedBars.Where(lp => !(lp is IShearLoopedBars2D)))
						{
							xtext = xtext + "new looped bar" + Environment.NewLine;
							// Both variants share seven values: diameter, ratio (through the
							// coefficient converter), bar length, spacings, side cover, radius and
							// cover. The plain variant then adds " bar pos box" only for Box
							// placement, followed directly by the first-bar edge distance.
							xtext = xtext + (string)plc.Convert(shLooBar.Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)cc.Convert(shLooBar.Ratio, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.BarLength, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.Spacings, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.RebarSideCover, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.RebarRadius, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.RebarCover, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (shLooBar.TypeFirstBarEdgeDist == TypeFirstBarEdgeDist.Box ? " bar pos box" : "");
							xtext = xtext + (string)plc.Convert(shLooBar.FirstBarEdgeDist, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
							xtext = xtext + "end of looped bar" + Environment.NewLine;
						}
						foreach (IShearLoopedBars shLooBar in this.ShearReinForcement.ShearLoopedBars.Where(lp => lp is IShearLoopedBars2D))
						{
							IShearLoopedBars2D shLooBar2D = shLooBar as IShearLoopedBars2D;
							xtext = xtext + "new looped bar 2D" + Environment.NewLine;
							xtext = xtext + (string)plc.Convert(shLooBar.Diameter, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)cc.Convert(shLooBar.Ratio, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.BarLength, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.Spacings, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.RebarSideCover, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.RebarRadius, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							xtext = xtext + (string)plc.Convert(shLooBar.RebarCover, typeof(double), null, CultureInfo.CurrentCulture) + '\t';
							// The 2D variant ends with the layer angle in place of the placement
							// fields.
							xtext = xtext + (string)ac.Convert(shLooBar2D.LayerAngle, typeof(double), null, CultureInfo.CurrentCulture) + Environment.NewLine;
							xtext = xtext + "end of looped bar 2D" + Environment.NewLine;
						}
						xtext = xtext + "end of looped bars";
						xtext = xtext + Environment.NewLine;
					}
				}
			}

			if (obj.ToString() == "TopAndBottom" || obj.ToString() == "SurroundingPoints")
			{
				if (this.PrestressingBarsGroups != null)
				{
					if (this.PrestressingBarsGroups.Count > 0)
					{
						xtext = xtext + "prestressing groups" + Environment.NewLine;
						// A group on an edge layer is written only in the edge block, not also bar
						// by bar.
						IEnumerable<IReinfBarsGroupBase> oldGroups = this.PrestressingBarsGroups.Where(l => !(l is IReinfBarsGroupUniformTwoWaySlab) && !(l.Bars is BarTypePosLayerOnCssEdgeInclCover));
						// Old groups leave out slab groups and edge-layer groups and go through
						// Export2DPrestressD. Edge-layer groups, slab or not, go through
						// ExportPrestressLayerOnEdge, so a slab group that is not on an edge layer
						// lands in neither. Each sub-block appears only when it is non-empty, but
						// the outer markers appear whenever the collection has any group.
						if (oldGroups != null && oldGroups.Any())
						{
							xtext = xtext + "old presstr. groups" + Environment.NewLine;
							xtext = xtext + this.Export2DPrestressD(oldGroups);
							xtext = xtext + "end of old pressr. groups" + Environment.NewLine;
						}
						IEnumerable<IReinfBarsGroupBase> edgeGroups = this.PrestressingBarsGroups.Where(t => t.Bars is BarTypePosLayerOnCssEdgeInclCover);
						if (edgeGroups != null && edgeGroups.Any())
						{
							xtext = xtext + "presstr. groups on edge" + Environment.NewLine;
							xtext = xtext + this.ExportPrestressLayerOnEdge(edgeGroups);
							xtext = xtext + "end of presstr. groups on edge" + Environment.NewLine;
						}
						xtext = xtext + "end of prestressing groups";
						xtext = xtext + Environment.NewLine;
					}
				}
				if (this.OtherPrestressingBarsGroups != null)
				{
					if (this.OtherPrestressingBarsGroups.Count > 0)
					{
						xtext = xtext + "other prestressing groups" + Environment.NewLine;
						// Other prestressing groups are split by IsPrestressGroupOldFormat and
						// IsPrestressGroupOnCssEdge instead of the type tests above. An edge group
						// always lands in the edge block, even if it is also old-format. A group
						// that is neither is not written.
						IEnumerable<IReinfBarsGroupBase> otherOldGroups = this.OtherPrestressingBarsGroups.Where(g => IsPrestressGroupOldFormat(g) && !IsPrestressGroupOnCssEdge(g));
						if (otherOldGroups != null)
						{
							if (otherOldGroups.Any())
							{
								xtext = xtext + "old other presstr. groups" + Environment.NewLine;
								xtext = xtext + this.Export2DPrestressD(otherOldGroups);
								xtext = xtext + "end of old other presstr. groups" + Environment.NewLine;
							}
						}
						IEnumerable<IReinfBarsGroupBase> otherEdgeGroups = this.OtherPrestressingBarsGroups.Where(IsPrestressGroupOnCssEdge);
						if (otherEdgeGroups != null)
						{
							if (otherEdgeGroups.Any())
							{
								xtext = xtext + "other presstr. groups on edge" + Environment.NewLine;
								xtext = xtext + this.ExportPrestressLayerOnEdge(otherEdgeGroups);
								xtext = xtext + "end of other presstr. groups on edge" + Environment.NewLine;
							}
						}
						xtext = xtext + "end of other prestressing groups";
						xtext = xtext + Environment.NewLine;
					}
				}
			}
			// The closing marker ends the text in every mode except OldBarsFormat, and no line
			// break follows it.
			xtext = xtext + "end of reinforced section data";
			return xtext;
		}

    }
}
