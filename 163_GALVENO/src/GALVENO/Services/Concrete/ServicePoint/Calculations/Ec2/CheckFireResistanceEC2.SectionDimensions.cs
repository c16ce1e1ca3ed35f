/*
 * Reads the first component of a reinforced cross-section and, according to the section's shape
 * type, turns it into a set of scalar dimensions plus a SectionGeometry holding chosen outline
 * vertices. All the work happens in one switch on ShapeType. Each supported case casts the
 * component geometry to its matching shape class, copies or combines size properties into the out
 * values, and fills CurveSegments with triples of outline vertices and, for flanged shapes,
 * InnerSegments with single vertices. Each case ends by returning a CheckOutcome that classifies
 * the shape, and nothing is kept between calls.
 */
using GALVENO.Geometry2D;
using System;
using System.Collections.Generic;
using System.Windows;
using IRS = GALVENO.Services.Concrete.ReinforcedSection;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
    {
        #region Private Methods

        /// <summary>
        /// Extracts dimensions and outline vertices for one section and classifies it. Square,
        /// rectangular, T, TSectionH, TSectionChamfer, TT, TTSectionH, hollow-rectangle and U
        /// shapes return Other. The three trapezoidal variants, I, L, LSectionL, IHollowSection and
        /// both BeamShapeIHaunch shapes return Alternative. TSectionH1, TSectionChamferH and
        /// TrapezoidalSection1 return Internal, and everything else returns NotApplicable. The
        /// section must have at least one component, and that first component's Geometry must be
        /// the class that matches ShapeType. Otherwise the as-cast yields null and the first
        /// property read throws NullReferenceException.
        /// </summary>
        private CheckOutcome ExtractDimensions(IRS.IReinforcedSection section,
                                               out double width,
                                               out double height,
                                               out double webWidth,
                                               out double widthWithHaunch,
                                               out double lowerPartHeight,
                                               out double bottomFlangeHeight,
                                               out double bottomFlangeHaunch,
                                               out double topFlangeHeight,
                                               out SectionGeometry sectionDimensions)
        {
            // Every out parameter must be assigned before any return, including the NotApplicable
            // ones, so all get a default here. Cases overwrite only what their shape defines. A
            // rectangle 300 wide and 500 high, for example, ends with both flange heights, the
            // haunch and topFlangeHeight still at 0.
            height = 0d;
            width = 0d;
            // webWidth alone starts at 1.0 rather than 0. The square, rectangular,
            // hollow-rectangle and U cases never set it, so they hand back 1.0, as do the
            // NotApplicable shapes.
            webWidth = 1.0d;
            bottomFlangeHeight = 0d;
            bottomFlangeHaunch = 0d;
            widthWithHaunch = 0d;
            lowerPartHeight = 0d;
            topFlangeHeight = 0d;

            // Created before the switch so that even NotApplicable returns carry a non-null
            // geometry. For those, and for shapes without InnerSegments, the lists are left as the
            // SectionGeometry constructor leaves them.
            sectionDimensions = new SectionGeometry();
            var shType = section.ShapeType;
            switch (shType)
            {
                // Square and rectangular sections run identical code. The first component is read
                // as a Rectangle2D.
                case IRS.ShapeType.SquareSection:
                    var rect = section.CrossSection.Components.Items[0].Geometry as Rectangle2D;
                    // Chained assignment. A solid rectangle has no flange, so the full height
                    // counts as the lower part and the plain width doubles as the width with
                    // haunch.
                    lowerPartHeight = height = rect.Height;
                    widthWithHaunch = width = rect.Width;
                    // Outline is read once and indexed repeatedly below, so it must have at least
                    // four segments.
                    var polyLine = rect.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Each OutlineVertex pairs a point with the segment that begins there.
                    // Segments[i].EndPoint is paired with Segments[i + 1], and StartPoint with
                    // Segments[0]. This triple takes the end of the third segment, the start
                    // point, and the end of the first segment, so it straddles the polyline's
                    // start.
                    sectionDimensions.CurveSegments.Add(new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(polyLine.Segments[2].EndPoint, polyLine.Segments[3]),
                                                                           new OutlineVertex(polyLine.StartPoint, polyLine.Segments[0]),
                                                                           new OutlineVertex(polyLine.Segments[0].EndPoint, polyLine.Segments[1])));
                    // No InnerSegments are set for a solid rectangle.
                    return CheckOutcome.Other;

                // Same steps and outline indices as the square case above.
                case IRS.ShapeType.RectangularSection:
                    var rect2 = section.CrossSection.Components.Items[0].Geometry as Rectangle2D;
                    lowerPartHeight = height = rect2.Height;
                    widthWithHaunch = width = rect2.Width;

                    var polyLine2 = rect2.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(polyLine2.Segments[2].EndPoint, polyLine2.Segments[3]),
                        new OutlineVertex(polyLine2.StartPoint, polyLine2.Segments[0]),
                        new OutlineVertex(polyLine2.Segments[0].EndPoint, polyLine2.Segments[1])));
                    // Returns the same outcome as a square section.
                    return CheckOutcome.Other;

                // Plain T: the first component must be a ShapeT, and its outline needs at least
                // six segments because index 5 is used below.
                case IRS.ShapeType.TSection:
                    var shT = section.CrossSection.Components.Items[0].Geometry as ShapeT;

                    // Both width and widthWithHaunch come from WallWidth, so the web width, not
                    // the flange width, is reported as the section width.
                    height = shT.Height;
                    widthWithHaunch = width = shT.WallWidth;
                    webWidth = shT.WallWidth;
                    // TopFlangeWidth is treated as the flange's vertical thickness. With Height
                    // 800 and TopFlangeWidth 150, lowerPartHeight is 650 and topFlangeHeight is
                    // 150.
                    lowerPartHeight = height - shT.TopFlangeWidth;
                    topFlangeHeight = shT.TopFlangeWidth;

                    var shTOutline = shT.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Unlike the rectangle, this triple does not wrap around the start point. It
                    // takes the points where segments 2, 3 and 4 begin, each with that segment.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTOutline.Segments[1].EndPoint, shTOutline.Segments[2]),
                        new OutlineVertex(shTOutline.Segments[2].EndPoint, shTOutline.Segments[3]),
                        new OutlineVertex(shTOutline.Segments[3].EndPoint, shTOutline.Segments[4])));

                    // Two single vertices, at the start of segments 1 and 5, are stored apart from
                    // the triple.
                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTOutline.Segments[0].EndPoint, shTOutline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTOutline.Segments[4].EndPoint, shTOutline.Segments[5]));

                    return CheckOutcome.Other;

                // First trapezoidal variant, read as ShapeTrev. Its TopFlangeWidth is copied into
                // bottomFlangeHeight, not topFlangeHeight, which stays 0.
                case IRS.ShapeType.TrapezoidalSection:
                    var shTrev = section.CrossSection.Components.Items[0].Geometry as ShapeTrev;

                    height = shTrev.Height;
                    widthWithHaunch = width = shTrev.Width;
                    webWidth = shTrev.WallWidth;
                    bottomFlangeHeight = shTrev.TopFlangeWidth;

                    // This case never assigns bottomFlangeHaunch, so it is still 0 here and
                    // lowerPartHeight equals bottomFlangeHeight. For example, TopFlangeWidth 200
                    // gives lowerPartHeight 200.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;

                    // The outline needs at least eight segments, since index 7 is read.
                    var shTrevOutline = shTrev.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Wrapping triple, like the rectangle's: the end of segment 6, the start
                    // point, and the end of segment 0.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTrevOutline.Segments[6].EndPoint, shTrevOutline.Segments[7]),
                        new OutlineVertex(shTrevOutline.StartPoint, shTrevOutline.Segments[0]),
                        new OutlineVertex(shTrevOutline.Segments[0].EndPoint, shTrevOutline.Segments[1])));
                    // No InnerSegments for trapezoidal shapes.
                    return CheckOutcome.Alternative;

                // Haunched trapezoid read as ShapeTrev1. It has the same layout as the plain
                // trapezoid, but TopFlangeHaunch is now filled in.
                case IRS.ShapeType.TrapezoidalSectionHaunch1:
                    var shTrev1 = section.CrossSection.Components.Items[0].Geometry as ShapeTrev1;

                    height = shTrev1.Height;
                    widthWithHaunch = width = shTrev1.Width;
                    webWidth = shTrev1.WallWidth;
                    bottomFlangeHeight = shTrev1.TopFlangeWidth;
                    bottomFlangeHaunch = shTrev1.TopFlangeHaunch;

                    // With TopFlangeWidth 200 and TopFlangeHaunch 80, lowerPartHeight is 280.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;

                    var shTrev1Outline = shTrev1.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Same wrapping triple and eight-segment minimum as the plain trapezoid.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTrev1Outline.Segments[6].EndPoint, shTrev1Outline.Segments[7]),
                        new OutlineVertex(shTrev1Outline.StartPoint, shTrev1Outline.Segments[0]),
                        new OutlineVertex(shTrev1Outline.Segments[0].EndPoint, shTrev1Outline.Segments[1])));
                    return CheckOutcome.Alternative;

                // Second haunched trapezoid, read as ShapeTrev2. It uses the same property names,
                // formula and outline indices as TrapezoidalSectionHaunch1; only the cast class
                // differs.
                case IRS.ShapeType.TrapezoidalSectionHaunch2:
                    var shTrev2 = section.CrossSection.Components.Items[0].Geometry as ShapeTrev2;

                    height = shTrev2.Height;
                    widthWithHaunch = width = shTrev2.Width;
                    webWidth = shTrev2.WallWidth;
                    bottomFlangeHeight = shTrev2.TopFlangeWidth;
                    bottomFlangeHaunch = shTrev2.TopFlangeHaunch;

                    // Example: TopFlangeWidth 180 plus TopFlangeHaunch 60 gives lowerPartHeight
                    // 240.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;

                    var shTrev2Outline = shTrev2.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTrev2Outline.Segments[6].EndPoint, shTrev2Outline.Segments[7]),
                        new OutlineVertex(shTrev2Outline.StartPoint, shTrev2Outline.Segments[0]),
                        new OutlineVertex(shTrev2Outline.Segments[0].EndPoint, shTrev2Outline.Segments[1])));
                    return CheckOutcome.Alternative;

                case IRS.ShapeType.ISection:
                    var shI = section.CrossSection.Components.Items[0].Geometry as ShapeI;

                    height = shI.H;
                    widthWithHaunch = width = shI.Bs;
                    webWidth = shI.Tw;
                    bottomFlangeHeight = shI.Ts;
                    bottomFlangeHaunch = shI.Bfh;
                    // Bottom flange plus its haunch: Ts 200 and Bfh 100 give lowerPartHeight 300.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;
                    topFlangeHeight = shI.Th;

                    var shIOutline = shI.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // The triple is the points where segments 4, 5 and 6 begin. The outline needs
                    // at least ten segments because InnerSegments reads index 9.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shIOutline.Segments[3].EndPoint, shIOutline.Segments[4]),
                        new OutlineVertex(shIOutline.Segments[4].EndPoint, shIOutline.Segments[5]),
                        new OutlineVertex(shIOutline.Segments[5].EndPoint, shIOutline.Segments[6])));

                    // Inner vertices at the start of segments 1 and 9.
                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIOutline.Segments[0].EndPoint, shIOutline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIOutline.Segments[8].EndPoint, shIOutline.Segments[9]));

                    // Same outcome as the trapezoidal shapes.
                    return CheckOutcome.Alternative;

                // L section read as ShapeL. Sh becomes webWidth and Th becomes bottomFlangeHeight.
                case IRS.ShapeType.LSection:
                    var shL = section.CrossSection.Components.Items[0].Geometry as ShapeL;

                    height = shL.H;
                    widthWithHaunch = width = shL.B;

                    webWidth = shL.Sh;
                    bottomFlangeHeight = shL.Th;
                    // bottomFlangeHaunch is never set for L shapes, so lowerPartHeight equals Th.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;

                    var shLOutline = shL.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Wrapping triple: the end of segment 4, the start point, and the end of
                    // segment 0. The outline needs at least six segments.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shLOutline.Segments[4].EndPoint, shLOutline.Segments[5]),
                        new OutlineVertex(shLOutline.StartPoint, shLOutline.Segments[0]),
                        new OutlineVertex(shLOutline.Segments[0].EndPoint, shLOutline.Segments[1])));

                    return CheckOutcome.Alternative;

                // Second L variant read as ShapeLl. It uses the same properties, formula, outline
                // indices and outcome as the ShapeL case.
                case IRS.ShapeType.LSectionL:
                    var shLL = section.CrossSection.Components.Items[0].Geometry as ShapeLl;

                    height = shLL.H;
                    widthWithHaunch = width = shLL.B;

                    webWidth = shLL.Sh;
                    bottomFlangeHeight = shLL.Th;
                    // Again just Th, because the haunch stays at its default of 0.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;

                    var shLLOutline = shLL.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shLLOutline.Segments[4].EndPoint, shLLOutline.Segments[5]),
                        new OutlineVertex(shLLOutline.StartPoint, shLLOutline.Segments[0]),
                        new OutlineVertex(shLLOutline.Segments[0].EndPoint, shLLOutline.Segments[1])));
                    return CheckOutcome.Alternative;

                // TSectionH read as ShapeT1. Dimensions, outline indices and the returned outcome
                // are the same as for the plain T.
                case IRS.ShapeType.TSectionH:
                    var shT1 = section.CrossSection.Components.Items[0].Geometry as ShapeT1;

                    height = shT1.Height;
                    widthWithHaunch = width = shT1.WallWidth;
                    webWidth = shT1.WallWidth;
                    // Example: Height 700 and TopFlangeWidth 120 give lowerPartHeight 580.
                    lowerPartHeight = height - shT1.TopFlangeWidth;
                    topFlangeHeight = shT1.TopFlangeWidth;

                    var shT1Outline = shT1.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shT1Outline.Segments[1].EndPoint, shT1Outline.Segments[2]),
                        new OutlineVertex(shT1Outline.Segments[2].EndPoint, shT1Outline.Segments[3]),
                        new OutlineVertex(shT1Outline.Segments[3].EndPoint, shT1Outline.Segments[4])));

                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shT1Outline.Segments[0].EndPoint, shT1Outline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shT1Outline.Segments[4].EndPoint, shT1Outline.Segments[5]));

                    return CheckOutcome.Other;

                // TSectionH1 read as ShapeT2. This is the first case where width and
                // widthWithHaunch differ.
                case IRS.ShapeType.TSectionH1:
                    var shT2 = section.CrossSection.Components.Items[0].Geometry as ShapeT2;

                    height = shT2.Height;
                    width = shT2.WallWidth;
                    // The haunch is added on both sides of the web: WallWidth 200 and WallHaunch
                    // 50 give widthWithHaunch 300, while width stays 200.
                    widthWithHaunch = width + shT2.WallHaunch * 2d;
                    webWidth = shT2.WallWidth;
                    // Unlike the chamfered haunch case further down, this subtracts only the
                    // flange thickness, not any haunch.
                    lowerPartHeight = height - shT2.TopFlangeWidth;
                    topFlangeHeight = shT2.TopFlangeWidth;

                    var shT2Outline = shT2.Outline;
                    // Same vertex indices as the plain T: a triple at the start of segments 2, 3
                    // and 4, with inner vertices at segments 1 and 5.
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shT2Outline.Segments[1].EndPoint, shT2Outline.Segments[2]),
                        new OutlineVertex(shT2Outline.Segments[2].EndPoint, shT2Outline.Segments[3]),
                        new OutlineVertex(shT2Outline.Segments[3].EndPoint, shT2Outline.Segments[4])));

                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shT2Outline.Segments[0].EndPoint, shT2Outline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shT2Outline.Segments[4].EndPoint, shT2Outline.Segments[5]));

                    // Internal is returned here, unlike the Other of the unhaunched T shapes.
                    return CheckOutcome.Internal;

                // Chamfered T read as ShapeTChamfer1. The outline has extra corners, so the triple
                // moves up by one segment and needs at least eight segments.
                case IRS.ShapeType.TSectionChamfer:
                    var shTc1 = section.CrossSection.Components.Items[0].Geometry as ShapeTChamfer1;

                    height = shTc1.Height;
                    widthWithHaunch = width = shTc1.WallWidth;
                    webWidth = shTc1.WallWidth;
                    lowerPartHeight = height - shTc1.TopFlangeWidth;
                    topFlangeHeight = shTc1.TopFlangeWidth;

                    var shTc1Outline = shTc1.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // The triple is the points where segments 3, 4 and 5 begin.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTc1Outline.Segments[2].EndPoint, shTc1Outline.Segments[3]),
                        new OutlineVertex(shTc1Outline.Segments[3].EndPoint, shTc1Outline.Segments[4]),
                        new OutlineVertex(shTc1Outline.Segments[4].EndPoint, shTc1Outline.Segments[5])));

                    // Four inner vertices, two on each side of the triple: the starts of segments
                    // 1, 2, 6 and 7.
                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc1Outline.Segments[0].EndPoint, shTc1Outline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc1Outline.Segments[1].EndPoint, shTc1Outline.Segments[2]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc1Outline.Segments[5].EndPoint, shTc1Outline.Segments[6]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc1Outline.Segments[6].EndPoint, shTc1Outline.Segments[7]));

                    return CheckOutcome.Other;

                // Chamfered and haunched T read as ShapeTChamfer2. It uses the same outline
                // indices as ShapeTChamfer1, but the widths and lowerPartHeight include haunches.
                case IRS.ShapeType.TSectionChamferH:
                    var shTc2 = section.CrossSection.Components.Items[0].Geometry as ShapeTChamfer2;

                    height = shTc2.Height;
                    width = shTc2.WallWidth;
                    // Only WallHaunch1 counts, on both sides: WallWidth 250 and WallHaunch1 40
                    // give widthWithHaunch 330.
                    widthWithHaunch = width + shTc2.WallHaunch1 * 2d;
                    webWidth = shTc2.WallWidth;
                    // Both the flange thickness and its haunch are taken off. Height 900,
                    // TopFlangeWidth 150 and TopFlangeHaunch1 100 give lowerPartHeight 650, while
                    // topFlangeHeight stays 150.
                    lowerPartHeight = height - shTc2.TopFlangeWidth - shTc2.TopFlangeHaunch1;
                    topFlangeHeight = shTc2.TopFlangeWidth;

                    var shTc2Outline = shTc2.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTc2Outline.Segments[2].EndPoint, shTc2Outline.Segments[3]),
                        new OutlineVertex(shTc2Outline.Segments[3].EndPoint, shTc2Outline.Segments[4]),
                        new OutlineVertex(shTc2Outline.Segments[4].EndPoint, shTc2Outline.Segments[5])));

                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc2Outline.Segments[0].EndPoint, shTc2Outline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc2Outline.Segments[1].EndPoint, shTc2Outline.Segments[2]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc2Outline.Segments[5].EndPoint, shTc2Outline.Segments[6]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTc2Outline.Segments[6].EndPoint, shTc2Outline.Segments[7]));

                    // Internal, matching the other haunched T shape, TSectionH1.
                    return CheckOutcome.Internal;

                // Double T read as ShapeTT. It is the only shape family that produces two triples,
                // so CurveSegments ends with two entries. The outline needs at least fourteen
                // segments.
                case IRS.ShapeType.TTSection:
                    var shTT1 = section.CrossSection.Components.Items[0].Geometry as ShapeTT;

                    height = shTT1.Height;
                    widthWithHaunch = width = shTT1.WallWidth;
                    webWidth = shTT1.WallWidth;
                    // The same flange formula as the single T, applied to the shared top flange.
                    lowerPartHeight = height - shTT1.TopFlangeWidth;
                    topFlangeHeight = shTT1.TopFlangeWidth;

                    var shTT1Outline = shTT1.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // First triple: the starts of segments 3, 4 and 5.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTT1Outline.Segments[2].EndPoint, shTT1Outline.Segments[3]),
                        new OutlineVertex(shTT1Outline.Segments[3].EndPoint, shTT1Outline.Segments[4]),
                        new OutlineVertex(shTT1Outline.Segments[4].EndPoint, shTT1Outline.Segments[5])));
                    // Second triple, six segments later: the starts of segments 9, 10 and 11.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTT1Outline.Segments[8].EndPoint, shTT1Outline.Segments[9]),
                        new OutlineVertex(shTT1Outline.Segments[9].EndPoint, shTT1Outline.Segments[10]),
                        new OutlineVertex(shTT1Outline.Segments[10].EndPoint, shTT1Outline.Segments[11])));
                    // Three inner vertices: the starts of segments 1 and 13, and segment 7 between
                    // the two triples.
                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT1Outline.Segments[0].EndPoint, shTT1Outline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT1Outline.Segments[6].EndPoint, shTT1Outline.Segments[7]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT1Outline.Segments[12].EndPoint, shTT1Outline.Segments[13]));

                    return CheckOutcome.Other;

                // Haunched double T read as ShapeTT1. Its dimensions and both triples use the same
                // indices as ShapeTT, but it has more inner vertices.
                case IRS.ShapeType.TTSectionH:
                    var shTT2 = section.CrossSection.Components.Items[0].Geometry as ShapeTT1;

                    height = shTT2.Height;
                    widthWithHaunch = width = shTT2.WallWidth;
                    webWidth = shTT2.WallWidth;
                    lowerPartHeight = height - shTT2.TopFlangeWidth;
                    topFlangeHeight = shTT2.TopFlangeWidth;

                    var shTT2Outline = shTT2.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTT2Outline.Segments[2].EndPoint, shTT2Outline.Segments[3]),
                        new OutlineVertex(shTT2Outline.Segments[3].EndPoint, shTT2Outline.Segments[4]),
                        new OutlineVertex(shTT2Outline.Segments[4].EndPoint, shTT2Outline.Segments[5])));
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shTT2Outline.Segments[8].EndPoint, shTT2Outline.Segments[9]),
                        new OutlineVertex(shTT2Outline.Segments[9].EndPoint, shTT2Outline.Segments[10]),
                        new OutlineVertex(shTT2Outline.Segments[10].EndPoint, shTT2Outline.Segments[11])));
                    // Seven inner vertices: the starts of segments 1, 2, 6, 7, 8, 12 and 13. With
                    // both triples, that accounts for every segment from 1 to 13 except 0.
                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT2Outline.Segments[0].EndPoint, shTT2Outline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT2Outline.Segments[1].EndPoint, shTT2Outline.Segments[2]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT2Outline.Segments[5].EndPoint, shTT2Outline.Segments[6]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT2Outline.Segments[6].EndPoint, shTT2Outline.Segments[7]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT2Outline.Segments[7].EndPoint, shTT2Outline.Segments[8]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT2Outline.Segments[11].EndPoint, shTT2Outline.Segments[12]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shTT2Outline.Segments[12].EndPoint, shTT2Outline.Segments[13]));

                    // Other, the same as the unhaunched double T, unlike the Internal returned for
                    // haunched single T shapes.
                    return CheckOutcome.Other;

                case IRS.ShapeType.IHollowSection:
                    var shapeIml = section.CrossSection.Components.Items[0].Geometry as ShapeIBase;

                    height = shapeIml.H;
                    widthWithHaunch = width = shapeIml.Bs;
                    webWidth = shapeIml.Tw;
                    bottomFlangeHeight = shapeIml.Ts;
                    bottomFlangeHaunch = shapeIml.Bfh;
                    // Example: Ts 180 and Bfh 70 give lowerPartHeight 250.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;
                    topFlangeHeight = shapeIml.Th;

                    var shapeImlOutline = shapeIml.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shapeImlOutline.Segments[3].EndPoint, shapeImlOutline.Segments[4]),
                        new OutlineVertex(shapeImlOutline.Segments[4].EndPoint, shapeImlOutline.Segments[5]),
                        new OutlineVertex(shapeImlOutline.Segments[5].EndPoint, shapeImlOutline.Segments[6])));

                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shapeImlOutline.Segments[0].EndPoint, shapeImlOutline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shapeImlOutline.Segments[8].EndPoint, shapeImlOutline.Segments[9]));

                    return CheckOutcome.Alternative;

                // Hollow rectangle read as Rectangle2DHollow, using H and B. Like the solid
                // rectangle, the full height is the lower part and webWidth keeps its 1.0 default.
                case IRS.ShapeType.UHollowSection:
                    var shUh = section.CrossSection.Components.Items[0].Geometry as Rectangle2DHollow;
                    lowerPartHeight = height = shUh.H;
                    widthWithHaunch = width = shUh.B;

                    var shUhOutline = shUh.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Same wrapping triple as the solid rectangle, read from Outline, which needs
                    // at least four segments.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shUhOutline.Segments[2].EndPoint, shUhOutline.Segments[3]),
                        new OutlineVertex(shUhOutline.StartPoint, shUhOutline.Segments[0]),
                        new OutlineVertex(shUhOutline.Segments[0].EndPoint, shUhOutline.Segments[1])));

                    return CheckOutcome.Other;

                // U shape read as ShapeU. Its dimensions are handled like a rectangle's, with full
                // height as the lower part and no flange values.
                case IRS.ShapeType.UShape:
                    var shU = section.CrossSection.Components.Items[0].Geometry as ShapeU;
                    lowerPartHeight = height = shU.H;
                    widthWithHaunch = width = shU.B;

                    var shUOutline = shU.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Wrapping triple over an outline of at least eight segments: the end of
                    // segment 6, the start point, and the end of segment 0.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shUOutline.Segments[6].EndPoint, shUOutline.Segments[7]),
                        new OutlineVertex(shUOutline.StartPoint, shUOutline.Segments[0]),
                        new OutlineVertex(shUOutline.Segments[0].EndPoint, shUOutline.Segments[1])));

                    return CheckOutcome.Other;

                // TrapezoidalSection1 read as Trapezoid1. Bb becomes width and webWidth, and Bt
                // becomes widthWithHaunch, so the two widths can differ without any haunch
                // property.
                case IRS.ShapeType.TrapezoidalSection1:
                    var trapz1 = section.CrossSection.Components.Items[0].Geometry as Trapezoid1;

                    height = trapz1.H;
                    width = trapz1.Bb;
                    widthWithHaunch = trapz1.Bt;
                    webWidth = width;
                    // No flange is modelled, so the full height is the lower part. With H 600, Bb
                    // 300 and Bt 400, the results are height 600, lowerPartHeight 600, width 300,
                    // webWidth 300 and widthWithHaunch 400.
                    lowerPartHeight = height;

                    var trapz1Outline = trapz1.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // Wrapping triple over a four-segment outline, as for the rectangle.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(trapz1Outline.Segments[2].EndPoint, trapz1Outline.Segments[3]),
                        new OutlineVertex(trapz1Outline.StartPoint, trapz1Outline.Segments[0]),
                        new OutlineVertex(trapz1Outline.Segments[0].EndPoint, trapz1Outline.Segments[1])));
                    return CheckOutcome.Internal;

                // For these shapes no geometry is read or cast, so every out value keeps its
                // default and webWidth stays 1.0.
                case IRS.ShapeType.CircleSolid:
                case IRS.ShapeType.Circle:
                case IRS.ShapeType.Parabel:
                case IRS.ShapeType.Semicircle:
                case IRS.ShapeType.QuarterCircle:
                case IRS.ShapeType.Polygon:
                    return CheckOutcome.NotApplicable;

                // Asymmetric haunched beam read as BeamShapeIHaunchChamferAssym. Bbf, Bw, Hbf and
                // Hbfh feed width, webWidth, bottomFlangeHeight and the bottom haunch, and
                // topFlangeHeight is taken from Htfh.
                case IRS.ShapeType.BeamShapeIHaunch1:
                    var shIb1 = section.CrossSection.Components.Items[0].Geometry as BeamShapeIHaunchChamferAssym;

                    height = shIb1.H;
                    widthWithHaunch = width = shIb1.Bbf;
                    webWidth = shIb1.Bw;
                    bottomFlangeHeight = shIb1.Hbf;
                    bottomFlangeHaunch = shIb1.Hbfh;
                    // Example: Hbf 150 and Hbfh 90 give lowerPartHeight 240.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;
                    topFlangeHeight = shIb1.Htfh;
                    var shIb1Outline = shIb1.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    // The triple is the points where segments 5, 6 and 7 begin. The outline needs
                    // at least twelve segments, since index 11 is read below.
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shIb1Outline.Segments[4].EndPoint, shIb1Outline.Segments[5]),
                        new OutlineVertex(shIb1Outline.Segments[5].EndPoint, shIb1Outline.Segments[6]),
                        new OutlineVertex(shIb1Outline.Segments[6].EndPoint, shIb1Outline.Segments[7])));

                    // Four inner vertices: the starts of segments 1 and 2, and the ends of
                    // segments 9 and 11.
                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIb1Outline.Segments[0].EndPoint, shIb1Outline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIb1Outline.Segments[1].EndPoint, shIb1Outline.Segments[2]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIb1Outline.Segments[9].EndPoint, shIb1Outline.Segments[10]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIb1Outline.Segments[11].EndPoint, shIb1Outline.Segments[11]));

                    return CheckOutcome.Alternative;

                // Symmetric haunched beam read as BeamShapeIHaunchChamfer. It uses the same
                // mapping and outline indices as the asymmetric case, except that topFlangeHeight
                // comes from Htf.
                case IRS.ShapeType.BeamShapeIHaunch:
                    var shIb = section.CrossSection.Components.Items[0].Geometry as BeamShapeIHaunchChamfer;

                    height = shIb.H;
                    widthWithHaunch = width = shIb.Bbf;
                    webWidth = shIb.Bw;
                    bottomFlangeHeight = shIb.Hbf;
                    bottomFlangeHaunch = shIb.Hbfh;
                    // Example: Hbf 160 and Hbfh 100 give lowerPartHeight 260.
                    lowerPartHeight = bottomFlangeHeight + bottomFlangeHaunch;
                    topFlangeHeight = shIb.Htf;
                    var shIbOutline = shIb.Outline;
                    sectionDimensions.CurveSegments = new List<Tuple<OutlineVertex, OutlineVertex, OutlineVertex>>();
                    sectionDimensions.CurveSegments.Add(
                        new Tuple<OutlineVertex, OutlineVertex, OutlineVertex>(new OutlineVertex(shIbOutline.Segments[4].EndPoint, shIbOutline.Segments[5]),
                        new OutlineVertex(shIbOutline.Segments[5].EndPoint, shIbOutline.Segments[6]),
                        new OutlineVertex(shIbOutline.Segments[6].EndPoint, shIbOutline.Segments[7])));

                    sectionDimensions.InnerSegments = new List<OutlineVertex>();
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIbOutline.Segments[0].EndPoint, shIbOutline.Segments[1]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIbOutline.Segments[1].EndPoint, shIbOutline.Segments[2]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIbOutline.Segments[9].EndPoint, shIbOutline.Segments[10]));
                    sectionDimensions.InnerSegments.Add(new OutlineVertex(shIbOutline.Segments[11].EndPoint, shIbOutline.Segments[11]));

                    // Same Alternative outcome as the other I-type shapes.
                    return CheckOutcome.Alternative;

                // Any ShapeType value not listed above ends here. Like the circular cases, it
                // reads no geometry and keeps every default.
                default:
                    return CheckOutcome.NotApplicable;
            }
        }
        #endregion
    }
}
