/*
 * Defines fixed SIA relaxation curves as point lists and wraps them in Graph objects for lookup.
 * The two grid lists set the linear x and y axes, and each curve list is sorted by X before being
 * added. GetGraphRelaxation builds either a graph holding all three curves or one holding the
 * curve for a relaxation class. Relaxation divides an initial stress by fpk and reads the chosen
 * curve at that ratio. Each call builds a new Graph, so graphs are not shared between callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.SIA
{
  internal class TableSIA
  {
    /// <summary>
    /// The grid pairs positions 0 to 100 in steps of 25 with values 0.6 to 0.8 in steps of 0.05.
    /// </summary>
    private static List<Point> grid_Relaxation_x_axis()
    {
      return new List<Point>()
      {
        new Point(0.0, 0.6),
        new Point(25.0, 0.65),
        new Point(50.0, 0.7),
        new Point(75.0, 0.75),
        new Point(100.0, 0.8)
      };
    }

    /// <summary>
    /// The grid pairs positions in steps of 19, from 0 to 95, with values 0 to 10 in steps of 2.
    /// </summary>
    private static List<Point> grid_Relaxation_y_axis()
    {
      double step = 19.0;
      return new List<Point>()
      {
        new Point(0.0, 0.0),
        new Point(step, 2.0),
        new Point(2.0 * step, 4.0),
        new Point(3.0 * step, 6.0),
        new Point(4.0 * step, 8.0),
        new Point(5.0 * step, 10.0)
      };
    }

    /// <summary>
    /// Each curve list is sorted by X so that points are ascending even if entered out of order.
    /// </summary>
    private static List<Point> RelaxationBarsLesserOrEqual15()
    {
      return new List<Point>()
      {
        new Point(0.0, 29.09),
        new Point(19.7, 39.44),
        new Point(38.84, 50.19),
        new Point(54.72, 59.85),
        new Point(74.36, 73.25),
        new Point(93.39, 86.93),
        new Point(99.59, 91.06)
      }.OrderBy<Point, double>((Func<Point, double>) (c => c.X)).ToList<Point>();
    }

    private static List<Point> RelaxationBarsGreaterThan15()
    {
      return new List<Point>()
      {
        new Point(0.0, 21.32),
        new Point(40.25, 32.73),
        new Point(61.54, 43.88),
        new Point(79.87, 54.52),
        new Point(99.59, 66.1)
      }.OrderBy<Point, double>((Func<Point, double>) (c => c.X)).ToList<Point>();
    }

    private static List<Point> RelaxationStrandWires()
    {
      return new List<Point>()
      {
        new Point(0.0, 10.23),
        new Point(23.27, 15.7),
        new Point(39.85, 20.5),
        new Point(58.46, 26.71),
        new Point(78.33, 34.29),
        new Point(99.59, 42.81)
      }.OrderBy<Point, double>((Func<Point, double>) (c => c.X)).ToList<Point>();
    }

    /// <summary>
    /// This overload adds all three curves to one graph, in a fixed order.
    /// </summary>
    public static Graph GetGraphRelaxation()
    {
      Graph graphRelaxation = new Graph((IEnumerable<Point>) TableSIA.grid_Relaxation_x_axis(), AxisMeassureGraph.Linearly, (IEnumerable<Point>) TableSIA.grid_Relaxation_y_axis(), AxisMeassureGraph.Linearly);
      graphRelaxation.AddCurvature(TableSIA.RelaxationBarsLesserOrEqual15(), new double?());
      graphRelaxation.AddCurvature(TableSIA.RelaxationBarsGreaterThan15(), new double?());
      graphRelaxation.AddCurvature(TableSIA.RelaxationStrandWires(), new double?());
      return graphRelaxation;
    }

    public static Graph GetGraphRelaxation(RelaxationClassTypeSIA relaxationReinforcementType)
    {
      Graph graphRelaxation = new Graph((IEnumerable<Point>) TableSIA.grid_Relaxation_x_axis(), AxisMeassureGraph.Linearly, (IEnumerable<Point>) TableSIA.grid_Relaxation_y_axis(), AxisMeassureGraph.Linearly);
      // ClassOneStrandWire gets the RelaxationBarsLesserOrEqual15 points, ClassTwoCold the
      // RelaxationBarsGreaterThan15 points, and ClassOneInstantTension the RelaxationStrandWires
      // points. Any other class value leaves the graph with no curve.
      switch (relaxationReinforcementType)
      {
        case RelaxationClassTypeSIA.ClassOneStrandWire:
          graphRelaxation.AddCurvature(TableSIA.RelaxationBarsLesserOrEqual15(), new double?());
          break;
        case RelaxationClassTypeSIA.ClassTwoCold:
          graphRelaxation.AddCurvature(TableSIA.RelaxationBarsGreaterThan15(), new double?());
          break;
        case RelaxationClassTypeSIA.ClassOneInstantTension:
          graphRelaxation.AddCurvature(TableSIA.RelaxationStrandWires(), new double?());
          break;
      }
      return graphRelaxation;
    }

    public static double? Relaxation(
      double fpk,
      double sigmapi,
      RelaxationClassTypeSIA relaxationReinforcementType)
    {
      // A zero or negative fpk returns null instead of dividing by it. Otherwise the raw graph
      // reading is returned, with null possible from the lookup.
      if ((fpk).IsLesserOrEqual(0.0, 1E-10))
        return new double?();
      double ratio = sigmapi / fpk;
      Graph relaxationDiagram = TableSIA.GetGraphRelaxation(relaxationReinforcementType);
      List<GraphMessageItem> graphMessageItemList = new List<GraphMessageItem>();
      return relaxationDiagram.GetValueFromGraph(ratio, graphMessageItemList);
    }
  }
}
