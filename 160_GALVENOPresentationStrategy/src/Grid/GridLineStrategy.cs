/*
 * Builds a drawable grid from the grid strategy data as annotation entities: a label bubble at the
 * chosen ends of each grid line and, when enabled, a dimension between each pair of adjacent lines
 * in each direction. BuildDrawElement runs the steps in order: X-line bubbles, Y-line bubbles,
 * optional dimensions, then attaching the list to the draw entity, back-linking each entity to it
 * and applying one color to all. The entity list is shared and appended to by every step, so its
 * order follows that sequence.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.PresentationStrategy.Grid
{
  internal class GridLineStrategy : IDrawStrategy
  {
    public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
    {
      IDrawEntity element = new DrawEntity();

      // Any data that is not grid data yields an empty draw entity rather than an exception.
      IGridDrawStrategyData gridData = strategyData as IGridDrawStrategyData;
      if (gridData == null)
      {
        return element;
      }

      List <IEntity> entityList = new List<IEntity>();
      CreateEntityAlongX(gridData, entityList);
      CreateEntityAlongY(gridData, entityList);

      if (gridData.IsShowDimension)
      {
        CreateDimensions(gridData, entityList);
      }

      element.Entities = entityList;

      // Runs after Entities is set because it walks drawEntity.Entities, not the local list.
      AssociateEntityList(element);

      // Applied last so every entity, dimensions included, ends up with strategyData.Color,
      // overriding any color set while building.
      AssignGridColor(strategyData.Color, entityList);

      return element;
    }

    private void AssignGridColor(System.Windows.Media.Color color, List<IEntity> entityList)
    {
      foreach (IEntity entity in entityList)
      {
        entity.Color = color;
      }
    }

    private void CreateDimensions(IGridDrawStrategyData gridData, List<IEntity> entityList)
    {
      if (gridData == null || entityList == null)
        return;

      // For N lines this yields N-1 dimensions in each direction, e.g. 4 lines give spans 0-1, 1-2
      // and 2-3, each measured between the start points of the two lines' first segments.
      if (gridData.GridLineCountX >= 2)
      {
        for (int indexX = 1; indexX < gridData.GridLineCountX; indexX++)
        {
          IPolyLine3D prevGridLineX = null;
          IPolyLine3D nextGridLineX = null;

          gridData.GetGridPolylineAlongX(indexX - 1, ref prevGridLineX);
          gridData.GetGridPolylineAlongX(indexX, ref nextGridLineX);

          if (prevGridLineX != null && nextGridLineX != null)
          {
            var startSegment = prevGridLineX[0];
            var endSegment = nextGridLineX[0];
            CreateDimension(entityList, startSegment.StartPoint, endSegment.StartPoint);
          }
        }
      }

      if (gridData.GridLineCountY >= 2)
      {
        for (int indexY = 1; indexY < gridData.GridLineCountY; indexY++)
        {
          IPolyLine3D prevGridLineY = null;
          IPolyLine3D nextGridLineY = null;

          gridData.GetGridPolylineAlongY(indexY - 1, ref prevGridLineY);
          gridData.GetGridPolylineAlongY(indexY, ref nextGridLineY);

          if (prevGridLineY != null && nextGridLineY != null)
          {
            var startSegment = prevGridLineY[0];
            var endSegment = nextGridLineY[0];
            CreateDimension(entityList, startSegment.StartPoint, endSegment.StartPoint);
          }
        }
      }

    }

    private void CreateDimension(List<IEntity> entityList, IPoint3D startPoint, IPoint3D endPoint)
    {
      if (startPoint == null || endPoint == null || entityList == null)
        return;

      // Coincident points give no direction to normalize, so no dimension is made.
      if (GeomOperation.IsEqual(endPoint, startPoint))
        return;

      // The dimension plane sits at the world origin with its X axis along the measured span and
      // its Y axis derived from the world Z axis and that span.
      Vector3D zVec = new Vector3D(0, 0, 1);
      Vector3D xVec = GeomOperation.Subtract(endPoint, startPoint);
      xVec = xVec.Normalize;
      Vector3D yVec = zVec * xVec;
      IDimension dimension = GraphlorlaNexFactory.CreateDimension(
        GraphlorlaNexFactory.CreatePlane(new Point3D(), xVec, yVec), startPoint, endPoint, -1);
      dimension.Height = 0.3;
      dimension.Selectable = false;
      entityList.Add(dimension);
    }

    private void CreateEntityAlongX(IGridDrawStrategyData gridData, List<IEntity> entityList)
    {
      var gridLinesMaxX = gridData.GridLineCountX;
      for (int linesIndexX = 0; linesIndexX < gridLinesMaxX; linesIndexX++)
      {
        IPolyLine3D gridLine = new PolyLine3D();
        gridData.GetGridPolylineAlongX(linesIndexX, ref gridLine);
        string label = null;
        LabelPosition labelPosition = gridData.GetGridLabelAlongX(linesIndexX, ref label);
        CreateBubbles(gridLine, entityList, gridData, label, labelPosition);
      }
    }

    private void CreateEntityAlongY(IGridDrawStrategyData gridData, List<IEntity> entityList)
    {
      var gridLinesMaxY = gridData.GridLineCountY;
      for (int linesIndexY = 0; linesIndexY < gridLinesMaxY; linesIndexY++)
      {
        IPolyLine3D gridLine = new PolyLine3D();
        // Y lines reported as Hidden get no bubbles here, though CreateDimensions still measures
        // to them.
        GridLineType lineType = gridData.GetGridPolylineAlongY(linesIndexY, ref gridLine);
        if (lineType == GridLineType.Hidden)
        {
          continue;
        }

        string label = null;
        LabelPosition labelPosition = gridData.GetGridLabelAlongY(linesIndexY, ref label);
        CreateBubbles(gridLine, entityList, gridData, label, labelPosition);
      }
    }

    private void CreateBubbles(IPolyLine3D polyline, List<IEntity> entityList, IGridDrawStrategyData gridData, string label, LabelPosition labelPosition)
    {
      // Nothing is drawn for None, and a polyline without segments has no end to label.
      if (labelPosition == LabelPosition.None)
      {
        return;
      }

      int segmentCount = polyline.Count;
      if (segmentCount < 1)
      {
        return;
      }

      ISegment3D firstSegment = polyline[0];
      IPoint3D startPoint = firstSegment.StartPoint;

      IPoint3D endPoint;
      if (labelPosition == LabelPosition.Start || labelPosition == LabelPosition.Both)
      {
        // For an arc the direction is taken from the start to the point at parameter 0.1 on the
        // segment instead of the arc's far end.
        if (firstSegment.SegmentType == SegmentType.Arc)
        {
          endPoint = new Point3D();
          GeomOperation.GetPointOnSegment(firstSegment, 0.1d, ref endPoint);
        }
        else
        {
          endPoint = firstSegment.EndPoint;
        }

        // The shift points outward past the line's start, e.g. a line from (0,0,0) to (10,0,0)
        // with LabelShift 1 gives shiftVec (-1,0,0), so the bubble is centered at (-1,0,0).
        Vector3D shiftVec = GeomOperation.Subtract(startPoint, endPoint).Normalize * gridData.LabelShift;
        CreateTextBubble(entityList, shiftVec, gridData.LabelSize, startPoint, label, gridData.Color);
      }

      // Both falls through to this block too, so a line labeled at both ends gets two bubbles with
      // the same text.
      if (labelPosition == LabelPosition.Both || labelPosition == LabelPosition.End)
      {
        var lastSegment = polyline[segmentCount - 1];
        endPoint = lastSegment.EndPoint;
        if (lastSegment.SegmentType == SegmentType.Arc)
        {
          startPoint = new Point3D();
          // Mirrors the start case: arcs use the point at 0.9 so the outward direction follows the
          // curve near its end; the example line above would place this bubble at (11,0,0).
          GeomOperation.GetPointOnSegment(lastSegment, 0.9d, ref startPoint);
        }
        else
        {
          startPoint = lastSegment.StartPoint;
        }

        Vector3D shiftVec = GeomOperation.Subtract(endPoint, startPoint).Normalize * gridData.LabelShift;
        CreateTextBubble(entityList, shiftVec, gridData.LabelSize, endPoint, label, gridData.Color);
      }

    }

    private void CreateTextBubble(List<IEntity> entityList, Vector3D vectorX, double textHeight, IPoint3D origin, string text, System.Windows.Media.Color color)
    {
      // Bubbles lie in the plane through the origin with normal Z, centered on the shifted point.
      IPlane gridPlane = GraphlorlaNexFactory.CreatePlane(new Point3D(), new Vector3D(0, 0, 1));
      IPoint3D bubbleOrigin = GeomOperation.Add(origin, vectorX);
      IEntity bubble = GraphlorlaNexFactory.CreateBubble(gridPlane, bubbleOrigin, text, textHeight, TextAlignment.MiddleCenter);
      bubble.Selectable = false;
      bubble.Color = color;
      bubble.LineWeight = 1f;
      entityList.Add(bubble);
    }

    private void AssociateEntityList(IDrawEntity drawEntity)
    {
      var entityList = drawEntity.Entities;
      for (int index = 0; index < entityList.Count; index++)
      {
        // Gives each entity a back-reference to the draw entity that holds it.
        entityList[index].EntityData = drawEntity;
      }
    }

  }
}
