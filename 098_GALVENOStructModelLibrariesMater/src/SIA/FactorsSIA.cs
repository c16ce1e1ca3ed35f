/*
 * Reads factors from tabulated graphs: each method fetches a Graph from GraphsSIA or takes one
 * from the caller, asks it for a value with one or two inputs and a new message list, and returns
 * the reading. Betafc instead reads a fixed fck table through GraphCurvature. Both FiRH overloads
 * read three curves, one per notional size 100, 300 and 600. They then take one reading or
 * interpolate between two, depending on the segment that GraphsSIA.GetTypeOfGraphs gives for h0.
 */
using CI.Mathematics;
using GALVENO.Mathematics;
using GALVENO.Services.NonConformity;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.StructModel.Libraries.Material.SIA
{
  public class FactorsSIA
  {
    public static double Betafc(double fck, INonConformityInSection nonConformityInSection)
    {
      // Each point is (fck, betafc): fck runs from 12e6 to 90e6 and betafc falls from 3.8 to 2.2,
      // staying at 2.2 from 50e6 upward. For example, fck = 30e6 sits exactly on the point that
      // gives 2.7.
      var points = new List<Point>
      {
        new Point(12e6, 3.8),
        new Point(16e6, 3.4),
        new Point(20e6, 3.2),
        new Point(25e6, 2.9),
        new Point(30e6, 2.7),
        new Point(35e6, 2.6),
        new Point(40e6, 2.4),
        new Point(45e6, 2.3),
        new Point(50e6, 2.2),
        new Point(55e6, 2.2),
        new Point(60e6, 2.2),
        new Point(70e6, 2.2),
        new Point(80e6, 2.2),
        new Point(90e6, 2.2)
      };

      // GraphCurvature.GetValue writes the reading for fck into betafc through its out parameter;
      // the result for an fck outside the table's range is decided there.
      GraphCurvature.GetValue(points, fck, out double betafc);
      return betafc;
    }

    /// <summary>
    /// Gets the fiRH value, which is phi factor
    /// </summary>
    /// <param name="graphsFiRH">The input graphs</param>
    /// <param name="fck">required fck concrete cylindar strength</param>
    /// <param name="humidity">Humidity (percent)</param>
    /// <param name="h0">notional size </param>
    public static double FiRH(GraphsFiRH graphsFiRH, double fck, double humidity, double h0, INonConformityInSection nonConformityInSection)
    {
      List<GraphMessageItem> messagesH0_100 = new List<GraphMessageItem>();
      // All three curves are read with humidity as the first input and fck as the second, even
      // though the switch below uses at most two of them.
      double? fiRH_h0_100 = graphsFiRH.Graph_fiRH_h0_100.GetValueFromGraph(humidity, fck, messagesH0_100);

      List<GraphMessageItem> messagesH0_300 = new List<GraphMessageItem>();
      double? fiRH_h0_300 = graphsFiRH.Graph_fiRH_h0_300.GetValueFromGraph(humidity, fck, messagesH0_300);

      List<GraphMessageItem> messagesH0_600 = new List<GraphMessageItem>();
      double? fiRH_h0_600 = graphsFiRH.Graph_fiRH_h0_600.GetValueFromGraph(humidity, fck, messagesH0_600);

      // fiRH stays 0 for any segment value that no case below matches.
      double fiRH = 0;

      switch (GraphsSIA.GetTypeOfGraphs(h0))
      {
        case FiGraphSegments.Equal_h0_100:
        case FiGraphSegments.Lesser_h0_100:
          // Value throws InvalidOperationException when the chosen curve gave null, so a missing
          // reading surfaces here rather than as a zero.
          fiRH = fiRH_h0_100.Value;
          break;
        case FiGraphSegments.Equal_h0_300:
          fiRH = fiRH_h0_300.Value;
          break;
        case FiGraphSegments.Equal_h0_600:
        case FiGraphSegments.Bigger_h0_600:
          fiRH = fiRH_h0_600.Value;
          break;
        case FiGraphSegments.Between_h0_100_300:

          // The x positions 0.1, 0.3 and 0.6 stand for the 100, 300 and 600 curves, so h0 is
          // compared on that scale. With h0 = 0.2 and readings of 2.0 and 1.8, a straight line
          // between the points gives 1.9.
          fiRH = Tools.Interpolate(new Point(0.1, fiRH_h0_100.Value), new Point(0.3, fiRH_h0_300.Value), h0, false);
          break;
        case FiGraphSegments.Between_h0_300_600:
          fiRH = Tools.Interpolate(new Point(0.3, fiRH_h0_300.Value), new Point(0.6, fiRH_h0_600.Value), h0, false);
          break;
        case FiGraphSegments.NotSet:
          // An unset segment is rejected with NotImplementedException instead of returning a
          // value.
          throw new System.NotImplementedException();
      }
      return fiRH;
    }

    /// <summary>
    /// Makes the same selection as the overload above, but the curves come straight from GraphsSIA
    /// and the readings used are reported: graphPhiRH_A for the lower size, graphPhiRH_B for the
    /// upper.
    /// </summary>
    public static double FiRH(double fck, double humidity, double h0, INonConformityInSection nonConformityInSection, out double? graphPhiRH_A, out double? graphPhiRH_B)
    {
      Graph fiRHGraph_h0_100 = GraphsSIA.GetGraphFigure2FiRH_h0_100();

      List<GraphMessageItem> messagesH0_100 = new List<GraphMessageItem>();
      double? fiRH_h0_100 = fiRHGraph_h0_100.GetValueFromGraph(humidity, fck, messagesH0_100);

      Graph fiRHGraph_h0_300 = GraphsSIA.GetGraphFigure2FiRH_h0_300();

      List<GraphMessageItem> messagesH0_300 = new List<GraphMessageItem>();
      double? fiRH_h0_300 = fiRHGraph_h0_300.GetValueFromGraph(humidity, fck, messagesH0_300);

      Graph fiRHGraph_h0_600 = GraphsSIA.GetGraphFigure2FiRH_h0_600();

      List<GraphMessageItem> messagesH0_600 = new List<GraphMessageItem>();
      double? fiRH_h0_600 = fiRHGraph_h0_600.GetValueFromGraph(humidity, fck, messagesH0_600);

      double fiRH = 0;
      // Both out parameters start as null so that every path, including unmatched segments, has
      // assigned them.
      graphPhiRH_A = null;
      graphPhiRH_B = null;

      switch (GraphsSIA.GetTypeOfGraphs(h0))
      {
        // At 100 or below only A is set; at exactly 300 both carry the same value; at 600 or above
        // only B is set.
        case FiGraphSegments.Equal_h0_100:
        case FiGraphSegments.Lesser_h0_100:
          fiRH = fiRH_h0_100.Value;
          graphPhiRH_A = fiRH;
          graphPhiRH_B = null;
          break;
        case FiGraphSegments.Equal_h0_300:
          fiRH = fiRH_h0_300.Value;
          graphPhiRH_A = fiRH;
          graphPhiRH_B = fiRH;
          break;
        case FiGraphSegments.Equal_h0_600:
        case FiGraphSegments.Bigger_h0_600:
          fiRH = fiRH_h0_600.Value;
          graphPhiRH_A = null;
          graphPhiRH_B = fiRH;
          break;
        case FiGraphSegments.Between_h0_100_300:

          fiRH = Tools.Interpolate(new Point(0.1, fiRH_h0_100.Value), new Point(0.3, fiRH_h0_300.Value), h0, false);
          // Here A and B hold the two raw curve readings around h0, not the interpolated result.
          graphPhiRH_A = fiRH_h0_100;
          graphPhiRH_B = fiRH_h0_300;

          break;
        case FiGraphSegments.Between_h0_300_600:
          fiRH = Tools.Interpolate(new Point(0.3, fiRH_h0_300.Value), new Point(0.6, fiRH_h0_600.Value), h0, false);
          graphPhiRH_A = fiRH_h0_300;
          graphPhiRH_B = fiRH_h0_600;
          break;
        case FiGraphSegments.NotSet:
          throw new System.NotImplementedException();
      }

      return fiRH;
    }

    public static double? Betatt0(double days, double h0, INonConformityInSection nonConformityInSection)
    {
      // The graph is read with days as the first input and h0 as the second.
      Graph graph = GraphsSIA.GetGraphBetatt0();

      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      return graph.GetValueFromGraph(days, h0, messages);
    }

    /// <summary>
    /// Does the same read on a graph the caller already holds, without a new GraphsSIA lookup.
    /// </summary>
    public static double? Betatt0(Graph graph, double days, double h0, INonConformityInSection nonConformityInSection)
    {
      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      return graph.GetValueFromGraph(days, h0, messages);
    }

    public static double? Betat0(double days, ConcCementClassSIA concCementClassSIA, INonConformityInSection nonConformityInSection)
    {
      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      // Uses a one-input graph picked for the given cement class, read by days alone.
      return GraphsSIA.GetGraphBetat0(concCementClassSIA).GetValueFromGraph(days, messages);
    }

    public static double? Betat0(Graph graph, double days, INonConformityInSection nonConformityInSection)
    {
      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      return graph.GetValueFromGraph(days, messages);
    }

    public static double? Betatts(double days, double h0)
    {
      Graph graph = GraphsSIA.GetGraphBetatts();

      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      return graph.GetValueFromGraph(days, h0, messages);
    }

    /// <summary>
    /// Identical to Betatts except that the graph comes from GetGraphBetatts_Revision.
    /// </summary>
    public static double? Betatts_Revision(double days, double h0)
    {
      Graph graph = GraphsSIA.GetGraphBetatts_Revision();

      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      return graph.GetValueFromGraph(days, h0, messages);
    }

    public static double? Epsca(double fck, double days)
    {
      Graph graph = GraphsSIA.GetGraphEpsca();

      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      // The inputs go in the order days then fck, the reverse of the parameter list.
      double? epsca = graph.GetValueFromGraph(days, fck, messages);
      return epsca;
    }

    public static double? EpscdInf(double fck, double humidity)
    {
      Graph graph = GraphsSIA.GetGraphEpscdInf();

      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      // Humidity is the first input and fck the second, the same order the FiRH curves use.
      return graph.GetValueFromGraph(humidity, fck, messages);
    }

    public static double? EpscsInf(double fck, double humidity)
    {
      Graph graph = GraphsSIA.GetGraphEpscsInf();

      List<GraphMessageItem> messages = new List<GraphMessageItem>();
      return graph.GetValueFromGraph(humidity, fck, messages);
    }
  }
}
