/*
 * Turns the centre-line segments of a cross-section edge into short straight pieces and passes
 * each piece to BuildConnectionPlates, and computes how finely circular sections are divided.
 * AddDiscretizedSegments walks the edge segments in order and scales every end point by scaleX and
 * scaleY. It numbers the pieces with one running counter, so only the very last piece of the whole
 * edge is flagged as final. Straight segments become five equal parts and arcs become chords.
 * GetAngleOfDivision derives a division count from the execution context, with a fixed fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// Static class with common methods for connectedBeams.
    /// </summary>
    public static partial class ConnectedBeamTools
    {
        /// <summary>
        /// Create segments objects from provided parameters.
        /// </summary>
        /// <param name="context">context</param>
        /// <param name="crossEdge"></param>
        /// <param name="beamProperties"></param>
        /// <param name="material"></param>
        /// <param name="crossSection"></param>
        /// <param name="camBeam"></param>
        /// <param name="sectionMainCss"></param>
        /// <param name="isStart"></param>
        /// <param name="isFrame"></param>
        /// <param name="segments"></param>
        /// <param name="length"></param>
        /// <param name="scaleY"></param>
        /// <param name="scaleX"></param>
        private static void AddDiscretizedSegments(IScriptExecutionContext context,
            ICssCenterLine crossEdge,
            IBeamProperties beamProperties,
            ICrossSection crossSection,
            IConnectedBeam camBeam,
            IMaterial material,
            Matrix44 sectionMainCss,
            double length,
            bool isStart,
            bool isFrame,
            Dictionary<ICssCenterLineSegment, Plates> plateDictionary,
            IList<IUncoiledSegment> segments,
            double scaleY,
            double scaleX)
        {
            // Running piece index shared across all edge segments, so numbering continues from one
            // segment into the next instead of restarting at zero.
            int div = 0;
            for (var i = 0; i < crossEdge.Segments.Count; i++)
            {
                var s = crossEdge.Segments[i];
                // Each centre-line segment must hold exactly one geometric segment; anything else
                // stops the whole build with an exception.
                if (s.Geometry.Segments.Count != 1)
                {
                    throw new NotImplementedException(Messages.CamTruss_CrossEdgeNotSupported);
                }
                if (s.Geometry.Segments[0] is LineSegment2D)
                {
                    var xBeamEnd = scaleX * ((LineSegment2D) s.Geometry.Segments[0]).EndPoint.X;
                    var yBeamEnd = scaleY * ((LineSegment2D) s.Geometry.Segments[0]).EndPoint.Y;
                    var xBeamStart = scaleX * s.Geometry.StartPoint.X;
                    var yBeamStart = scaleY * s.Geometry.StartPoint.Y;
                    // The scaled span is cut into five equal steps; for example, a scaled start
                    // (0,0) and end (10,5) give steps (2,1) and pieces from (0,0)-(2,1) up to
                    // (8,4)-(10,5).
                    var xIncrement = (xBeamEnd - xBeamStart)/5d;
                    var yIncrement = (yBeamEnd - yBeamStart)/5d;
                    for (var idx = 0; idx < 5; idx++)
                    {
                        var x1 = idx*xIncrement + xBeamStart;
                        var x2 = (idx+1)*xIncrement + xBeamStart;
                        var y1 = idx * yIncrement + yBeamStart;
                        var y2 = (idx+1) * yIncrement + yBeamStart;
                        // subdivided line            
                        BuildConnectionPlates(beamProperties, camBeam, s.Material ?? material,
                            sectionMainCss, length, isStart,
                            isFrame, null, segments, s, x1, y1, x2, y2, div,
                            i == crossEdge.Segments.Count - 1 && idx == 4);
                        div++;
                    }
                }
                else // arc - approximation by lines
                {
                    
                    // Any segment that is not a line is handled as a circular arc.
                    var arc = s.Geometry.Segments[0] as CircularArcSegment2D;
                    var circleStart = GetStartPoint(s.Geometry.StartPoint);
                    // circleStart is passed by reference, so the helper may adjust the point the
                    // chords start from.
                    double angleStart = ModelContract.Connections.CircularArcHelper.GetStartAngle(arc, ref circleStart);
                    var polyPoints = new Polygon2D();
                    var discretizator = new CircArc2DDiscretizator();
                    discretizator.SetNumberOfDiscretizationStepByAngle(91d);

                    // The discretizer scale comes from GetScale for this cross-section segment.
                    discretizator.SetScale(GetScale(context, crossSection, s));
                    discretizator.DiscretizeArcSegment(circleStart, arc, polyPoints);
                    
                    // Each polygon point closes a chord that starts at the previous point, which
                    // is circleStart for the first chord.
                    for (var idx = 0; idx < polyPoints.Count; idx++)
                    {
                        var end = polyPoints[idx];
                        double x1 = scaleX * circleStart.X;
                        double y1 = scaleY * circleStart.Y;
                        double x2 = scaleX * end.X;
                        double y2 = scaleY * end.Y;
                        // add section division
                        BuildConnectionPlates(beamProperties, camBeam, s.Material ?? material, sectionMainCss, length,
                            isStart, isFrame, null, segments, s, x1, y1, x2, y2, div,
                            i == crossEdge.Segments.Count - 1 && idx == polyPoints.Count - 1);
                        // The current end becomes the next chord's start, so the chords form one
                        // connected polyline.
                        circleStart = end;
                        div++;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the fixed approximation of arcs.
        /// </summary>
        /// <returns>
        /// The angle of division of arcs.
        /// </returns>
        public static int GetAngleOfDivision(IScriptExecutionContext context, ICrossSection crossSection, ICssCenterLineSegment cssSeg)
        {
            // Without a cross-section or context, the fixed fallback of 12 below is returned.
            if (crossSection != null && context != null)
            {
                // Pipes and circular hollow segments get a count based on fans; every other shape
                // uses the context's AngleOfDivision directly.
                if (crossSection.IsPipe() ||
                   (cssSeg.Type == CrossSectionType.CircularHollow || cssSeg.Type == CrossSectionType.CircularHollowTois))
                {
                    int angleOfDivision = context.AngleOfTriangleFansRotation;
                    if (context.Diameter > 0)
                    {
                        CssSteelCircularHollow circle = crossSection.CrossSectionParts.First().SubParts.First() as CssSteelCircularHollow;

                        // The length of one fan on a reference circle of the context's Diameter.
                        double angleOfOne = 2 * Math.PI * context.Diameter / angleOfDivision;
                        // The centre-line circumference is divided by that fan length and then by
                        // four, and rounded up. For example, 36 fans on Diameter 100 give about
                        // 17.45 per fan; DiameterCL 200 gives a circumference of about 1256.6, so
                        // 72 fans and a result of 18.
                        int nFans = (int)Math.Ceiling(2*Math.PI*circle.DiameterCL / angleOfOne/4);
                        // The result never drops below 4.
                        int geometryAngle = Math.Max(4, nFans);
                        return geometryAngle; 
                    }
                    else
                    {
                        // Without a reference diameter, the fan count is quartered by integer
                        // division, for example 36 becomes 9.
                        return angleOfDivision/4;
                    }
                }
                else
                {
                    return context.AngleOfDivision;
                }
            }
            return 12;
        }
    }
}
