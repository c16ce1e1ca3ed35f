/*
 * Builds the 2D result graphs of structural members. Section frames are computed at each sampled
 * position along a member and collected into a shared list of IdentSection, passed by ref and
 * appended in position order. Local graph points are then transformed into global coordinates, and
 * their X and Z become the 2D drawing plane for lines, filled regions and polylines added to a
 * Scene2D. Label data for extreme values goes into TextLocation objects, whose text angle comes
 * from the member's inclination via TransOnBeam and GetQuadrant. GetMatrix44 must be run for every
 * position before drawing, because the drawing code reads the sections by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Structure;
using GALVENO.AnalysisModel;
using GALVENO.StructModel.Section;
using GALVENO.Geometry3D;
using GiCL2D = GALVENO.GiCL2D;
using GALVENO.Models;
using GALVENO.DataModel;
using GALVENO.Units;
using GALVENO.Geometry2D;
using GALVENO.Common;
using System.Windows;

namespace GALVENO.Results
{
  public partial class ResultsGraph2D
  {
    #region métodos constructores de los gráficos

    /// <summary>
    /// Fills textLocation with the data for one extreme-value label. The incoming extremeM value is
    /// ignored and the method always returns true.
    /// </summary>
    public static bool GetTextLocation(
      IResultsSettings resultsSettings,
      bool willBeRotated,
      bool uncoiledView, IResultsBeamDrawData3D member, ref TextLocation textLocation,
      double memberLength, IMatrix44 lastmm44Beg,
      bool extremeM, double? extremeValMin, double? extremeValSeccond, double dx,
      IPoint3D pt2, IPoint3D seccondPoint, MinMaxMoon minMaxM)
    {
      // The parameter is passed by ref, so a TextLocation created here is handed back to the
      // caller.
      if (textLocation == null)
        textLocation = new TextLocation();

      textLocation.Id = member.Item.Id;
      textLocation.dx = dx;
      textLocation.Xpos = pt2.X;
      textLocation.memberLength = memberLength;

      bool ok = false;
      if (!member.PrezentOnlySingleLine)
      {
        if (!uncoiledView)
        {
          // Both view modes ask TransOnBeam for the angle and quadrant. In the uncoiled view a
          // rotated label then drops the angle to 0 but keeps the quadrant.
          textLocation.Angle = TransOnBeam(member, uncoiledView, ref textLocation.quadrant, ref ok);
        }
        else
        {
          textLocation.Angle = TransOnBeam(member, uncoiledView, ref textLocation.quadrant, ref ok);
          if (willBeRotated)
            textLocation.Angle = 0;
        }
      }
      else
      {
        // A member drawn as a single line gets vertical text (90°), or 0 when the label will be
        // rotated anyway.
        textLocation.Angle = 90;
        if (willBeRotated)
          textLocation.Angle = 0;
      }
      // extremeValMin must have a value, or .Value throws. Values are scaled for display; for
      // example, 12.5 with Multiple 0.001 is stored as 0.0125.
      textLocation.Val = extremeValMin.Value * resultsSettings.ActResultsProp.Multiple;
      textLocation.pt = new Point3D(pt2);
      if (seccondPoint != null)
      {
        // The second point is copied, and its value is read only when the point exists, so
        // extremeValSeccond must be set whenever seccondPoint is non-null.
        textLocation.seccondPoint = new Point3D(seccondPoint);
        textLocation.ValSeccond = extremeValSeccond.Value * resultsSettings.ActResultsProp.Multiple;
      }

      textLocation.lastmm44 = lastmm44Beg;
      textLocation.NameForConverter = resultsSettings.ActResultsProp.IdentString;
      textLocation.minimum = minMaxM;
      textLocation.PrezentOnlySingleLine = member.PrezentOnlySingleLine;
      extremeM = true;
      return extremeM;
    }

    /// <summary>
    /// Fills a label for an extreme value at a section. Unlike GetTextLocation, it never creates
    /// textLocation, so the caller must pass a non-null instance, and it does nothing when
    /// extremeVal is null.
    /// </summary>
    public static void GetTextLocationSectionExtreme(
      IResultsSettings resultsSettings,
      IResultsBeamDrawData3D member, MinMaxMoon minimum, Result2DDrawingSettings result2DDrawingSettings,
      double memberLength, IMatrix44 lastmm44Beg, IPoint3D nulaP, IList<IdentSection> listSection,
      int iDx, double? extremeVal, double? extremeValSeccond, double dx, IPoint3D pt2, IPoint3D seccondPoint,
      ref TextLocation textLocation)
    {
      if (extremeVal == null)
        return;

      textLocation.Id = member.Item.Id;
      textLocation.dx = dx;
      // The horizontal position is taken from nulaP, not from the label point pt2.
      textLocation.Xpos = nulaP.X;
      textLocation.memberLength = memberLength;
      textLocation.PrezentOnlySingleLine = member.PrezentOnlySingleLine;
      bool ok = false;
      if (!member.PrezentOnlySingleLine)
      {
        textLocation.Angle = TransOnBeam(member, result2DDrawingSettings.UncoiledView, ref textLocation.quadrant, ref ok);
        // In the uncoiled view TransOnBeam reports quadrant 4; here it is replaced by 1, while the
        // angle of 90 is kept.
        if (result2DDrawingSettings.UncoiledView)
          textLocation.quadrant = 1;
      }
      else
        textLocation.Angle = 90;

      textLocation.Val = extremeVal.Value * resultsSettings.ActResultsProp.Multiple;
      // pt2 is stored as is, unlike GetTextLocation, which copies the point.
      textLocation.pt = pt2;
      // With one value shared by two sections, the label frame is a copy of lastmm44Beg moved to
      // the midpoint of the previous section's origin and lastmm44Beg's origin. Example: (0,0,0)
      // and (2,0,4) give (1,0,2). This needs iDx ≥ 1 and lastmm44Beg to be a Matrix44.
      if (result2DDrawingSettings.PrintOneValueFor2Sections)
      {
        Matrix44 m44 = new Matrix44((Matrix44)lastmm44Beg);
        IPoint3D pt = new Point3D();

        pt.X = (listSection[iDx - 1].matrix44.Origin.X + ((Matrix44)lastmm44Beg).Origin.X) / 2.0;
        pt.Y = (listSection[iDx - 1].matrix44.Origin.Y + ((Matrix44)lastmm44Beg).Origin.Y) / 2.0;
        pt.Z = (listSection[iDx - 1].matrix44.Origin.Z + ((Matrix44)lastmm44Beg).Origin.Z) / 2.0;

        m44.Origin = pt;

        textLocation.lastmm44 = m44;
      }
      else
        textLocation.lastmm44 = lastmm44Beg;

      if (seccondPoint != null)
      {
        textLocation.seccondPoint = new Point3D(seccondPoint);
        textLocation.ValSeccond = extremeValSeccond.Value * resultsSettings.ActResultsProp.Multiple;
      }
      textLocation.NameForConverter = resultsSettings.ActResultsProp.IdentString;
      textLocation.minimum = minimum;
    }

    /// <summary>
    /// Función que dibuja el gráfico deformado de la barra
    /// </summary>
    public static void DrawOneBeamGraphDeformed(
             Scene2D scene2D,
             IAnalysisModel analysisModel,
             IResultsSettings resultsSettings,
             IResultsBeamDrawData3D member,
             double endPos,
             double minDistHatch,
             MinMaxMoon minimum,
             TypeofColorsExtreme useLimit,
             SortedList<ComparePair, TextLocation> listTextLocation,
             Result2DDrawingSettings result2DDrawingSettings)
    {
      // Nothing is drawn when there is no extreme of the requested kind.
      if (minimum == MinMaxMoon.notExist) return;

      IMember1D mb1 = member.Item as IMember1D;
      ICheckMember checkMember = member.Item as ICheckMember;
      CheckMember.IDesignMember designMember = member.Item as CheckMember.IDesignMember;

      // Only members, check members and design members are admitted.
      if (mb1 == null && checkMember == null && designMember == null)
        return;

      // Positions are divided by the member length to get relative positions, so 1 is kept for
      // items without member geometry.
      double length = 1;
      if (mb1 != null)
        length = mb1.Geometry.GetLength();

      int numDx = member.NumDx();
      int numCase = member.NumCase();

      bool ok = false;

      IPoint3D pt1 = new Point3D();
      IMatrix44 lastmm44Beg = null; // último matrix44
      IMatrix44 lastmm44End = null; // último matrix44
      IPoint3D nulaP = new Point3D();
      IList<IdentSection> listSection = new List<IdentSection>();

      // GetScale fills this factor; AddLine later multiplies each displacement vector by it.
      double scale = 0; // Prechod do globálneho súradnicového systému
      GetScale(member, ref scale);
      // For each position, GetMatrix44 in deformed mode defers to GetMatrix44GlobDeformations.
      // That method adds no section for items that are not IMember1D, so for those the count check
      // below stops the drawing whenever numDx > 0.
      for (int diX = 0; diX < numDx; diX++)
      {
        double dx = member.GetDx(diX) / length;
        GetMatrix44(analysisModel, resultsSettings, member, endPos, result2DDrawingSettings.UncoiledView, length, dx, true, false, ref listSection);
      }

      // Sections are read by position index, so the drawing needs one section per position.
      if (listSection.Count != numDx)
        return;

      #region nakreslíme ju
      for (int iCase = 0; iCase < numCase; iCase++)
      {
        // Each load case is drawn as its own chain. Resetting ok makes the first position of a
        // case only seed the start frame, with no line.
        ok = false;
        for (int iDx = 0; iDx < numDx; iDx++)
        {
          IPoint3D pt = new Point3D();
          IPoint3D ptA = new Point3D();
          double[] vals = null;
          member.GetVal(iDx, iCase, out vals);

          // Components 0 and 2 are used as local X and Z displacements scaled by ScaleOfGraph;
          // vals needs at least three entries, and Y is left at 0.
          pt.X = vals[0] * result2DDrawingSettings.ScaleOfGraph;
          pt.Z = vals[2] * result2DDrawingSettings.ScaleOfGraph;

          ptA.X = 0;
          ptA.Z = 0;

          // for each matrix except the last
          if (ok)
          {
            // Draws from the previous section origin plus the previous displacement (pt1) to the
            // current origin plus the current displacement. Example: an origin at X=2 with
            // displacement X 0.001, ScaleOfGraph 100 and scale 1 ends at X=2.1.
            lastmm44End = listSection[iDx].matrix44;
            AddLine(scene2D,
              nulaP,  // local origin
              ptA,    // local end
              pt1,
              pt,
              lastmm44Beg, lastmm44End, true, scale);
            lastmm44Beg = lastmm44End;
          }
          else
          {
            {  // 1 for first point
              lastmm44Beg = listSection[iDx].matrix44;
              lastmm44End = lastmm44Beg;
            }
          }

          nulaP.X = 0;
          nulaP.Z = 0;
          // The current displacement becomes the start of the next segment.
          pt1.X = pt.X;
          pt1.Z = pt.Z;
          ok = true;

        }
      }
      #endregion
    }

    #region fill colors
    /// <summary>
    /// Builds one closed region: forward along pointFill, then backward along pointFillAxe, so the
    /// graph curve and its base line enclose the area. pointFill must not be empty. Consecutive
    /// points within 1e-10 are skipped, which also drops the repeated first point.
    /// </summary>
    private static void FillRegionBase(IList<Point> pointFill, IList<Point> pointFillAxe, Scene2D scene, System.Windows.Media.Color color, double opacity)
    {
      Scene2D.Brush brush = new Scene2D.Brush(color.Opacity(opacity));
      GiCL2D.Path2D region = new GiCL2D.Path2D();

      Point poin = new Point(pointFill[0].X, pointFill[0].Y);
      GiCL2D.Path2D.Polyline poly1 = region.NewPolyline(poin);

      Point prevPoint = poin;

      foreach (Point po in pointFill)
      {
        if (!GiCL2D.Extension.IsEqual(prevPoint, po, 1e-10))
        {
          poly1.AddLine(new Point(po.X, po.Y));
        }
        prevPoint = po;
      }

      // x axis
      for (int i = pointFillAxe.Count - 1; i >= 0; i--)
      {
        Point po = pointFillAxe[i];
        if (!GiCL2D.Extension.IsEqual(prevPoint, po, 1e-10))
        {
          poly1.AddLine(new Point(po.X, po.Y));
        }
        prevPoint = po;
      }

      poly1.AddClosedLine();
      scene.AddRegion(region, brush);
    }

    #endregion

    // pridáva tento bod do pointsPolyLine pre kreslenie spojnice maxím a minim extrémov
    private static void AddPointsPolyLine(IPoint3D pt1, IMatrix44 lastmm44Beg,
                                         IList<Point> pointsPolyLine)
    {
      // The point is mapped from the section frame to global coordinates, and X and Z become the
      // 2D point; Y is dropped. lastmm44Beg has to be a Geometry3D.Matrix44.
      IPoint3D pt = (lastmm44Beg as Geometry3D.Matrix44).TransformToGCS(pt1);
      Point p = new Point(pt.X, pt.Z);
      pointsPolyLine.Add(p);
    }

    // pridáva do scény 2D čiaru
    private static void AddLine(Scene2D ret,
                                IPoint3D pt1o,
                                IPoint3D pt2o,
                                IPoint3D pt1,
                                IPoint3D pt2,
                                IMatrix44 lastmm44Beg, IMatrix44 lastmm44End,
                                bool deformedKce, double scale)
    {
      IPoint3D point1;
      IPoint3D point2;
      // In deformed mode pt1o and pt2o are placed in their section frames, and the displacements
      // pt1 and pt2, times scale, are added in global axes without rotation. Otherwise pt1 and pt2
      // are local points transformed by their frames.
      if (deformedKce && pt1o != null)
      {
        point1 = (lastmm44Beg as Geometry3D.Matrix44).TransformToGCS(pt1o);
        point2 = (lastmm44End as Geometry3D.Matrix44).TransformToGCS(pt2o);

        point1 = GeomOperation.Add(point1, GeomOperation.Multiply(pt1, scale));
        point2 = GeomOperation.Add(point2, GeomOperation.Multiply(pt2, scale));
      }
      else
      {
        point1 = (lastmm44Beg as Geometry3D.Matrix44).TransformToGCS(pt1);
        point2 = (lastmm44End as Geometry3D.Matrix44).TransformToGCS(pt2);
      }
      Point p1 = new Point(point1.X, point1.Z);
      Point p2 = new Point(point2.X, point2.Z);

      Scene2D.Pen pen;
      // Deformed lines are red; other lines are grey.
      if (deformedKce)
        pen = new Scene2D.Pen(System.Windows.Media.Colors.Red, -0.0001);
      else
        pen = new Scene2D.Pen(System.Windows.Media.Colors.Gray, -0.0002);
      ret.AddLine(p1, p2, pen);
    }

    private static void AddLineCheck(Scene2D ret,
                                IPoint3D pt2,
                                IMatrix44 lastmm44Beg, IMatrix44 lastmm44End, bool succes,
                                double scale, Result2DDrawingSettings result2DDrawingSettings)
    {
      // The line starts at the origin of the start frame, since pt1 is the local zero, and ends at
      // pt2 in the end frame. Its colour depends on whether the check succeeded.
      IPoint3D pt1 = new Point3D();
      IPoint3D pointB = (lastmm44Beg as Geometry3D.Matrix44).TransformToGCS(pt1);
      IPoint3D pointE = (lastmm44End as Geometry3D.Matrix44).TransformToGCS(pt2);

      Point p1 = new Point(pointB.X, pointB.Z);
      Point p2 = new Point(pointE.X, pointE.Z);

      Scene2D.Pen pen;

      if (succes)
      {
        pen = new Scene2D.Pen(result2DDrawingSettings.ColorLineOK, 0.05);
      }
      else
      {
        pen = new Scene2D.Pen(result2DDrawingSettings.ColorLineNotOK, 0.05);
      }
      // Flat caps end the stroke exactly at the end points, so thick adjacent pieces do not extend
      // past each other.
      pen.LineCap = System.Windows.Media.PenLineCap.Flat;
      ret.AddLine(p1, p2, pen);
    }

    // pridáva do scény vyplnený štvoruholník
    private static void DrawFilled(Scene2D scene2D, IPoint3D pt1, IPoint3D pt2, IPoint3D pt3, IPoint3D pt4, System.Windows.Media.Color color, double opacity,
                                      IMatrix44 lastmm44Beg, IMatrix44 lastmm44End)
    {
      Scene2D.Brush brush = new Scene2D.Brush(color.Opacity(opacity));

      // pt1 and pt4 belong to the start section and pt2 and pt3 to the end section, so the order
      // 1-2-3-4 traces the boundary of the strip between two sections.
      IPoint3D point1 = (lastmm44Beg as Geometry3D.Matrix44).TransformToGCS(pt1);
      IPoint3D point2 = (lastmm44End as Geometry3D.Matrix44).TransformToGCS(pt2);
      IPoint3D point3 = (lastmm44End as Geometry3D.Matrix44).TransformToGCS(pt3);
      IPoint3D point4 = (lastmm44Beg as Geometry3D.Matrix44).TransformToGCS(pt4);
      GiCL2D.Path2D path2D = new GiCL2D.Path2D();

      List<Point> ptns = new List<Point> {
        new Point(point1.X, point1.Z),
        new Point(point2.X, point2.Z),
        new Point(point3.X, point3.Z),
        new Point(point4.X, point4.Z)
      };

      path2D.AddPolyline(new GiCL2D.Path2D.Polyline(ptns, true));

      scene2D.AddRegion(path2D, brush);
    }
    #endregion


    #region Matrix44

    private static void GetMatrix44GlobDeformations(IResultsBeamDrawData3D member, double dx, bool deformedKce, ref IList<IdentSection> listSection)
    {
      IdentSection identSection = new IdentSection();

      IMember1D mb1 = member.Item as IMember1D;
      // Without a member LCS no section is added for this position.
      if (mb1 == null)
        return;
      // Clamps the relative position so a value slightly above 1 still asks for the member end.
      if (dx > 1)
        dx = 1;
      Matrix44 mm44 = mb1.GetLcsOnPositionNoRotation(dx) as Matrix44;

      identSection.matrix44 = mm44;

      // The section scale is twice the smaller magnitude when both extremes are non-zero; for
      // example, max 5 and min −3 give 6. If one is zero, twice the other is used; if both are
      // zero, the min branch gives 0.
      double max = member.GetMaxValue();
      double min = Math.Abs(member.GetMinValue());
      if (!min.IsZero() && !max.IsZero())
        identSection.scale = Math.Min(max, min) * 2;
      else if (min.IsZero())
      {
        identSection.scale = max * 2;
        min = 1;
      }
      else if (max.IsZero())
      {
        identSection.scale = min * 2;
        max = 1;
      }
      else
        identSection.scale = 1;

      double backStep = 0;

      mm44.Origin = GeomOperation.Add(mm44.Origin, (mm44.AxisZ).Normalize * backStep);
      listSection.Add(identSection);
    }

    public static void GetMatrix44(IAnalysisModel analysisModel,
                                                IResultsSettings resultsSettings,
                                                IResultsBeamDrawData3D member, double endPos, bool uncoiledView, double memberLength,
                                                double dx, bool deformedKce, bool is3D, ref IList<IdentSection> listSection)
    {
      // Deformed graphs use only the member frame without rotation and return at once, so the code
      // below always runs with deformedKce false.
      if (deformedKce)
      {
        GetMatrix44GlobDeformations(member, dx, deformedKce, ref listSection);
        return;
      }

      double backStep = 0;
      IdentSection identSection = new IdentSection();

      IMember1D mb1 = member.Item as IMember1D;
      double dxF = dx;

      // In the uncoiled view every member is laid out along global X from endPos. Example: endPos
      // 10, memberLength 4 and dx 0.25 put the origin at X=11. AxisZ is scaled so that graph
      // ordinates are drawn at the graph scale.
      if (uncoiledView)
      {
        IdentSection identSectionUncoiled = new IdentSection();
        Matrix44 uncoiledMatrix = new Matrix44();
        uncoiledMatrix.Origin = new Point3D(endPos + memberLength * dx, 0, 0);
        identSectionUncoiled.matrix44 = uncoiledMatrix;
        GetScale(member, ref identSectionUncoiled.scale);
        uncoiledMatrix.AxisZ *= identSectionUncoiled.scale;

        // The segment is looked up on identSection, not on the uncoiled section, and is used only
        // to find the centroid offset below.
        if (member.Item is ILineSupportSegment)
          identSection.segment = (member.Item as ILineSupportSegment).GeoSegment;
        else if (mb1 != null)
          identSection.segment = GeomOperation.GetSegmentAtPositionNoTest(mb1.Geometry, dxF, out identSection.positionOnSeg, out identSection.inx);

        if (identSection.segment != null)
        {
          IMatrix44 segmentMatrix = GeomOperation.GetTransformation(identSection.segment, dx);
          IMatrix44 modelMatrix = GetMatrixFromAM(analysisModel, identSection, member.Item, dxF, dx, ref listSection);
          if (modelMatrix != null && segmentMatrix != null)
          {
            // posun ťažiskovej osi voči osi segmentu v lokálnom smere z
            IPoint3D uncoiledOrigin = uncoiledMatrix.Origin;
            // The local Z offset of the centroidal frame from the segment frame is added to the
            // uncoiled origin. For example, a centroid 0.15 above the segment axis lifts the graph
            // base by 0.15.
            IPoint3D segmentOrigin = segmentMatrix.TransformToLCS(segmentMatrix.Origin);
            IPoint3D modelOrigin = segmentMatrix.TransformToLCS(modelMatrix.Origin);
            uncoiledMatrix.Origin = new Point3D(uncoiledOrigin.X, uncoiledOrigin.Y, uncoiledOrigin.Z - segmentOrigin.Z + modelOrigin.Z);
          }
        }

        uncoiledMatrix.Origin = GeomOperation.Add(uncoiledMatrix.Origin, (uncoiledMatrix.AxisZ).Normalize * backStep);
        // Only the uncoiled section is appended here. GetMatrixFromAM appends identSection itself
        // only when it finds no segment.
        listSection.Add(identSectionUncoiled);
        return;
      }

      IMatrix44 mm44 = GetMatrixFromAM(analysisModel, identSection, member.Item, dxF, dx, ref listSection); // zoberieme momentovú matice v pozícii dx

      // A null frame adds no section here. When the cause was a missing segment, GetMatrixFromAM
      // has already appended one.
      if (mm44 == null)
        return;

      Matrix44 mm44Beg = null;

      // For linear results from the one-dimensional solver, the axes come from the member frame
      // with eccentricities, while the origin stays on the centroidal line. This branch assumes
      // the item is an IMember1D.
      if (resultsSettings.TypeResults == TypeResults.Linear &&
          resultsSettings.ResultsSettingsGlobal.InternalForcesSettings.InternalForcesSolverDimensional == InternalForcesSolverDimensional.OneDimensional)
      {
        IMatrix44 mm = mb1.GetLcsOnPositionWithEccentricities(dx);
        if (mm == null)
          return;

        mm.Origin = mm44.Origin;
        mm44Beg = mm as Matrix44;
      }
      else
      {
        mm44Beg = mm44 as Matrix44;
      }

      identSection.matrix44 = mm44Beg;

      GetScale(member, ref identSection.scale);

      if (!deformedKce)
      {
        // Scaling one axis maps a local ordinate v to v·scale along that axis. In 2D, only AxisZ
        // is scaled, because the drawing plane is X-Z.
        if (is3D)
        {
          switch (resultsSettings.ActResultsProp.GraphDirection)
          {
            case GraphDirection.X:
              mm44Beg.AxisX *= identSection.scale;
              break;
            case GraphDirection.Y:
              mm44Beg.AxisY *= identSection.scale;
              break;
            case GraphDirection.Z:
              mm44Beg.AxisZ *= identSection.scale;
              break;
          }
        }
        else
        {
          mm44Beg.AxisZ *= identSection.scale;
        }
      }

      // backStep v priemere by nemal meniť pomer súradnic x a z !!!
      mm44Beg.Origin = GeomOperation.Add(mm44Beg.Origin, (mm44Beg.AxisZ).Normalize * backStep);
      listSection.Add(identSection);
    }

    /// <summary>
    /// Returns the frame on the centroidal line at the relative position dxF and fills identSection
    /// with the segment and position it used. How the segment is found depends on the item type; a
    /// line support segment takes dxF directly as its position.
    /// </summary>
    private static IMatrix44 GetMatrixFromAM(IAnalysisModel analysisModel, IdentSection identSection,
                                      IModelItem mb, double dxF, double dx, ref IList<IdentSection> listSection)
    {
      int inx = 0;
      double positionOnSeg = 0;
      if (mb is IMember1D)
        identSection.segment = GeomOperation.GetSegmentAtPositionNoTest((mb as IMember1D).Geometry, dxF, out identSection.positionOnSeg, out identSection.inx);
      if (mb is IPolyLine3D)
        identSection.segment = GeomOperation.GetSegmentAtPositionNoTest(mb as IPolyLine3D, dxF, out identSection.positionOnSeg, out identSection.inx);
      if (mb is ILineSupportSegment)
      {
        identSection.segment = (mb as ILineSupportSegment).GeoSegment;
        identSection.positionOnSeg = dxF;
      }

      // Without a segment, the section is still appended, with no matrix, and null is returned, so
      // callers stop.
      if (identSection.segment == null)
      {
        listSection.Add(identSection);
        return null;
      }
      IElement1D item = null;
      if (mb is IMember1D)
        item = (mb as IMember1D).GetElementOnSegment(identSection.segment);

      // Invalid analysis storage returns null without appending a section.
      if (analysisModel != null && !analysisModel.IsDataStorageValid())
        return null;

      if (analysisModel != null && item != null)
        identSection.polyLine3D = analysisModel.GetCentroidalLine(((IModelItem)item).Id);

      // When the analysis model has no centroidal line, the geometric segment alone serves as the
      // line.
      if (identSection.polyLine3D == null)
      {
        identSection.polyLine3D = new PolyLine3D();
        identSection.polyLine3D.Add(identSection.segment);
      }

      // The position on the geometric segment is reused on the centroidal polyline to find the
      // matching centroidal segment.
      dx = identSection.positionOnSeg;

      // get new seg
      identSection.segment = GeomOperation.GetSegmentAtPositionNoTest(identSection.polyLine3D, dx, out positionOnSeg, out inx);

      // get matrix without eccentricities
      IMatrix44 mm44 = GeomOperation.GetTransformation(identSection.segment, positionOnSeg);

      // For a non-collinear centroidal polyline with a straight segment, the orientation comes
      // from the element's centroidal frame, but the origin is the point on the segment.
      if (!GeomOperation.IsCollinear(identSection.polyLine3D, 1e-10) && identSection.segment is LineSegment3D && item != null)
      {
        IPoint3D pt = new Point3D();
        GeomOperation.GetPointOnSegment(identSection.segment, positionOnSeg, out pt);

        mm44 = item.GetCentroidalLcsOnPosition(identSection.positionOnSeg);
        mm44.Origin = pt;
      }

      return mm44;
    }
    #endregion

    #region Line axe
    private static void AddLineAxe(Scene2D scene, IList<Point> pointsPolyLine)
    {
      Scene2D.Pen pen1 = new Scene2D.Pen(System.Windows.Media.Colors.Lavender, -0.0002);
      pen1.Dash(-0.002);
      scene.AddPolyLine(pointsPolyLine, pen1);
    }

    private static void AddNullLineAxe(Scene2D scene, IList<Point> pointsPolyLine)
    {
      Scene2D.Pen pen1 = new Scene2D.Pen(System.Windows.Media.Colors.Black, -0.0002);
      scene.AddPolyLine(pointsPolyLine, pen1);
    }

    private static void AddPolyLine(Scene2D scene, IList<Point> pointsPolyLine, System.Windows.Media.Color colorLine)
    {
      Scene2D.Pen pen1 = new Scene2D.Pen(colorLine, -0.0002);
      scene.AddPolyLine(pointsPolyLine, pen1);
    }

    private static void AddPolyLine(Scene2D scene, IList<Point> pointsPolyLine, System.Windows.Media.Color colorLine, double thick)
    {
      // The thickness is negated, matching the negative widths the other pens pass.
      Scene2D.Pen pen1 = new Scene2D.Pen(colorLine, -thick);
      scene.AddPolyLine(pointsPolyLine, pen1);
    }
    #endregion

    // retorna el ángulo de inclinación de la barra

    public static double TransOnBeam(IResultsBeamDrawData3D member, bool uncoiledView, ref int quadrant, ref bool isok)
    {
      isok = false;
      if (member.Item is ICheckMember)
        return 0;

      if (member.Item is CheckMember.IDesignMember)
        return 0;

      if (member.Item is ILineSupportSegment)
        return 0;

      if (member.Item is IPolyLine3D)
        return 0;

      isok = true;
      double angle = 0;

      if (!uncoiledView)
      {
        // Only the first element's line segment sets the inclination.
        IPoint3D pt1 = (member.Item as IMember1D).Elements1D[0].LineSegment.StartPoint;
        IPoint3D pt2 = (member.Item as IMember1D).Elements1D[0].LineSegment.EndPoint;
        quadrant = GetQuadrant(pt1, pt2);

        // The angle is signed and measured in the X-Z plane. For example, (0,0,0) to (1,0,1) gives
        // 45 in quadrant 1, so the result is −45; a horizontal left-to-right member gives 0 in
        // quadrant 4, so the result is 90.
        angle = Vector.AngleBetween(new Vector(1, 0), new Vector(pt2.X - pt1.X, pt2.Z - pt1.Z));
      }
      else
      {
        // The uncoiled view is treated as a horizontal left-to-right member, which yields 90.
        quadrant = 4;
        angle = 0;
      }

      switch (quadrant)
      {
        // Quadrants 1 and 2 turn the text 90° one way and quadrants 3 and 4 the other way, so it
        // stays perpendicular to the member.
        case 1:
          angle -= 90;
          break;
        case 2:
          angle -= 90;
          break;
        case 3:
          angle += 90;
          break;
        case 4:
          angle += 90;
          break;
      }
      return angle;
    }

    /// <summary>
    /// Classifies the direction from A to B by the signs of the X and Z differences. Horizontal to
    /// the right gives 4, to the left 3, vertically up 1, vertically down 4, and coincident points
    /// fall through to 1.
    /// </summary>
    private static int GetQuadrant(IPoint3D pointsA, IPoint3D pointsB)
    {     
      if (pointsA.X < pointsB.X && pointsA.Z < pointsB.Z)
      {
        return 1;
      }
      else if (pointsA.X > pointsB.X && pointsA.Z > pointsB.Z)
      {
        return 3;
      }
      else if (pointsA.X < pointsB.X && pointsA.Z > pointsB.Z)
      {
        return 4;
      }
      else if (pointsA.X > pointsB.X && pointsA.Z < pointsB.Z)
      {
        return 2;
      }
      else if (pointsA.X < pointsB.X && pointsA.Z == pointsB.Z)
      {
        return 4;
      }
      else if (pointsA.X > pointsB.X && pointsA.Z == pointsB.Z)
      {
        return 3;
      }
      else if (pointsA.X == pointsB.X && pointsA.Z < pointsB.Z)
      {
        return 1;
      }
      else if (pointsA.X == pointsB.X && pointsA.Z > pointsB.Z)
      {
        return 4;
      }
      return 1;
    }
  }
}
