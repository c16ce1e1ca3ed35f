/*
 * Builds Graph objects by pairing calibrated axes with curves digitized from figures. Each public
 * method that returns a Graph creates it from an x axis list and a y axis list. In each list,
 * every Point maps a position in the curves' coordinate space (X) to the axis value at that
 * position (Y), and a flag marks the x axis as logarithmic or linear. The method then adds curves
 * with AddCurvature, usually tagging each curve with a number that tells it apart from the others.
 * The private helpers only return fresh lists of constant points, so each call builds a new Graph
 * and no state is shared between calls. GetTypeOfGraphs classifies a value against 0.1, 0.3 and
 * 0.6, the same tags used on the h0 curve families in GetGraphBetatt0 and GetGraphBetatts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.SIA
{
    /// <summary>
    /// Holds no fields and every member is static. Each helper rebuilds its list on every call, so
    /// a caller that changes a returned list or graph does not affect later calls.
    /// </summary>
    public static class GraphsSIA
    {
        /// <summary>
        /// Picks one of three curves by the requested requirement. Both axes are identity mappings
        /// (see Figure31_x_axis), so the curve points are read directly in axis units: x from 0 to
        /// 0.3 and y up to 5e8.
        /// </summary>
        public static Graph GetGraphFigure31(CrackWidthRequirementsSIA crackWidthRequirementsSIA)
        {
            Graph graph = new Graph(Figure31_x_axis(), AxisMeassureGraph.None, Figure31_y_axis(), AxisMeassureGraph.None);
            // Stays null when the enum value matches none of the three cases. The check below then
            // returns a graph that has axes but no curve.
            List<Point> listPoint = null;
            switch (crackWidthRequirementsSIA)
            {
                case CrackWidthRequirementsSIA.Curve_A: listPoint = Figure31_CurveA(); break;
                case CrackWidthRequirementsSIA.Curve_B: listPoint = Figure31_CurveB(); break;
                case CrackWidthRequirementsSIA.Curve_C: listPoint = Figure31_CurveC(); break;
            }

            if (listPoint != null)
                graph.AddCurvature(listPoint);

            return graph;
        }

        /// <summary>
        /// Adds three straight two-point lines over a linear 0–1 x axis and a 0–3 y axis, tagged
        /// 2.5e7, 3.5e7 and 5e7. Example: the C20_25 line runs from coordinate (8, 100) to (95,
        /// 37), which is x 0.08, y 3.0 to x 0.95, y 1.11 on the tick scales.
        /// </summary>
        public static Graph GetGraphFigure2FiRH_h0_100()
        {
            Graph graph = new Graph(grid_beta_fiRH_x_axis(), AxisMeassureGraph.None, grid_beta_fiRH_y_axis(), AxisMeassureGraph.None);
            List<Point> C50_60 = new List<Point>() { new Point(5, 74), new Point(95, 33) };
            List<Point> C30_37 = new List<Point>() { new Point(5, 88), new Point(93, 36) };
            List<Point> C20_25 = new List<Point>() { new Point(8, 100), new Point(95, 37) };
            // The curves are added in ascending order of tag, and the h0_300 and h0_600 variants
            // keep the same order.
            graph.AddCurvature(C20_25, 2.5e7);
            graph.AddCurvature(C30_37, 3.5e7);
            graph.AddCurvature(C50_60, 5e7);
            return graph;
        }

        /// <summary>
        /// Uses the same axes and tags as the h0_100 variant, but the lines start lower. At x
        /// coordinate 5, the C20_25 line sits at 80 units (2.4) instead of near 100.
        /// </summary>
        public static Graph GetGraphFigure2FiRH_h0_300()
        {
            Graph graph = new Graph(grid_beta_fiRH_x_axis(), AxisMeassureGraph.None, grid_beta_fiRH_y_axis(), AxisMeassureGraph.None);
            List<Point> C50_60 = new List<Point>() { new Point(5, 60), new Point(95, 32) };
            List<Point> C30_37 = new List<Point>() { new Point(5, 72), new Point(95, 34) };
            List<Point> C20_25 = new List<Point>() { new Point(5, 80), new Point(95, 36) };
            graph.AddCurvature(C20_25, 2.5e7);
            graph.AddCurvature(C30_37, 3.5e7);
            graph.AddCurvature(C50_60, 5e7);
            return graph;
        }

        /// <summary>
        /// The flattest of the three variants. At coordinate 5 the lines sit at 71, 63 and 54
        /// units, and they close to 31–35 units (about 0.93 to 1.05) at coordinate 95.
        /// </summary>
        public static Graph GetGraphFigure2FiRH_h0_600()
        {
            Graph graph = new Graph(grid_beta_fiRH_x_axis(), AxisMeassureGraph.None, grid_beta_fiRH_y_axis(), AxisMeassureGraph.None);
            List<Point> C50_60 = new List<Point>() { new Point(5, 54), new Point(95, 31) };
            List<Point> C30_37 = new List<Point>() { new Point(5, 63), new Point(95, 34) };
            List<Point> C20_25 = new List<Point>() { new Point(5, 71), new Point(95, 35) };
            graph.AddCurvature(C20_25, 2.5e7);
            graph.AddCurvature(C30_37, 3.5e7);
            graph.AddCurvature(C50_60, 5e7);
            return graph;
        }

        /// <summary>
        /// Selects the point list by cement class first and only then builds the graph. The graph's
        /// x axis is logarithmic over day counts and its y axis is linear from 0 to 1.2. All three
        /// lists already run in ascending X, so they are passed without reordering.
        /// </summary>
        public static Graph GetGraphBetat0(ConcCementClassSIA concCementClassSIA)
        {
            List<Point> listPoint = null;
            switch (concCementClassSIA)
            {
                case ConcCementClassSIA.Normal: listPoint = beta_t0_normal_original_curvature(); break;
                case ConcCementClassSIA.Rapid_Hardening: listPoint = beta_t0_rapid_hardering_cement_original_curvature(); break;
                case ConcCementClassSIA.Slow_Hardening: listPoint = beta_t0_slow_original_curvature(); break;
            }

            // Only the x axis is marked Logarithmic; the y axis list is spaced linearly.
            Graph graph = new Graph(grid_beta_t0_x_axis(), AxisMeassureGraph.Logarithmic, grid_beta_t0_y_axis(), AxisMeassureGraph.None);
            graph.AddCurvature(listPoint);
            return graph;
        }

        /// <summary>
        /// Builds one family of three curves on the same logarithmic day axis as GetGraphBetat0,
        /// tagged 0.1, 0.3 and 0.6. These tags are the same breakpoints that GetTypeOfGraphs tests.
        /// </summary>
        public static Graph GetGraphBetatt0()
        {
            Graph graph = new Graph(grid_beta_tt0_x_axis(), AxisMeassureGraph.Logarithmic, grid_beta_tt0_y_axis(), AxisMeassureGraph.None);
            graph.AddCurvature(beta_tt0_h0_100(), 0.1);
            graph.AddCurvature(beta_tt0_h0_300(), 0.3);
            graph.AddCurvature(beta_tt0_h0_600(), 0.6);
            return graph;
        }

        /// <summary>
        /// Maps coordinates 0–100 linearly to values 0–1, with a tick every 20 units. All three
        /// GetGraphFigure2FiRH graphs share this axis.
        /// </summary>
        private static List<Point> grid_beta_fiRH_x_axis() { return new List<Point>() { new Point(0.0, 0), new Point(20.0, 0.2), new Point(40.0, 0.4), new Point(60.0, 0.6), new Point(80.0, 0.8), new Point(100.0, 1) }; }
        private static List<Point> grid_beta_fiRH_y_axis()
        {
            // Six steps of 5/0.3 ≈ 16.67 units each put coordinate 100 at value 3.0, so one unit
            // is 0.03. For example, a curve point at y = 74 reads as about 2.22.
            double increment = 5.0 / 0.3;
            return new List<Point>() { new Point(0, 0), new Point(increment, 0.5), new Point(2 * increment, 1.0), new Point(3 * increment, 1.5), new Point(4 * increment, 2.0), new Point(5 * increment, 2.5), new Point(6 * increment, 3.0) };
        }

        /// <summary>
        /// Places day counts 1 to 7300 on a 0–200 span. The positions follow a base-10 log scale:
        /// for 28 days, log10(28)/log10(7300) × 200 ≈ 75, which is listed as 74. GetGraphBetatt0
        /// shares this axis through grid_beta_tt0_x_axis.
        /// </summary>
        private static List<Point> grid_beta_t0_x_axis()
        {
            return new List<Point>()
            {
                new Point(0, Conversions.DaysToSystem(1)),
                new Point(24, Conversions.DaysToSystem(3)),
                new Point(43, Conversions.DaysToSystem(7)),
                new Point(74, Conversions.DaysToSystem(28)),
                new Point(101, Conversions.DaysToSystem(90)),
                new Point(132, Conversions.DaysToSystem(365)),
                new Point(168, Conversions.DaysToSystem(1825)),
                new Point(200, Conversions.DaysToSystem(7300))
            };
        }

        /// <summary>
        /// Maps coordinates 0–200 to 0–1.2 in steps of 0.2 every 33 units, except the last step,
        /// which spans 35 units. The slow curve's start at 191.7 therefore reads a little above
        /// 1.15.
        /// </summary>
        private static List<Point> grid_beta_t0_y_axis() { return new List<Point>() { new Point(0, 0), new Point(33.0, 0.2), new Point(66.0, 0.4), new Point(99.0, 0.6), new Point(132.0, 0.8), new Point(165.0, 1), new Point(200.0, 1.2) }; }

        /// <summary>
        /// The points already run left to right in X. The X values 24.18, 43.006, 74.137, 100.314,
        /// 132.06 and 168.135 recur in the normal and rapid lists and sit close to the tick
        /// positions 24, 43, 74, 101, 132 and 168.
        /// </summary>
        private static List<Point> beta_t0_slow_original_curvature() { return new List<Point>() { new Point(0.000,191.721), new Point(13.575,165.335), new Point(18.122,156.553), new Point(24.180,146.116), new Point(32.227,132.251), new Point(34.098,129.028), new Point(43.006,116.221), new Point(49.470,107.726), new Point(55.635,100.435), new Point(56.916,99.045), new Point(59.849,95.861), new Point(68.661,87.459), new Point(74.137,82.836), new Point(76.792,80.595), new Point(89.725,71.347), new Point(99.047,65.734), new Point(100.314,64.971), new Point(106.185,61.436), new Point(112.408,57.967), new Point(131.667,48.686), new Point(132.060,48.533), new Point(147.591,42.467), new Point(161.661,37.560), new Point(168.135,35.302), new Point(175.747,33.104), new Point(177.916,32.521), new Point(197.911,27.150) }; }

        /// <summary>
        /// The normal curve descends from 149.3 units (about 0.9) near the first tick to 25.6 units
        /// near the right edge. X is already ascending and is not sorted.
        /// </summary>
        private static List<Point> beta_t0_normal_original_curvature()
        {
            return new List<Point>()
            {
                new Point(0.270,149.340), new Point(6.998,141.313), new Point(10.835,137.016), new Point(15.162,132.251), new Point(18.796,128.250), new Point(22.650,124.294), new Point(24.180,122.724),
                new Point(31.127,115.594), new Point(35.428,111.626), new Point(43.006,104.846), new Point(44.146,103.827), new Point(48.554,100.066), new Point(49.792,99.045), new Point(57.841,92.408),
                new Point(61.916,89.216), new Point(71.837,82.103), new Point(74.137,80.498), new Point(76.395,78.922), new Point(86.560,72.317), new Point(96.690,65.734), new Point(100.314,63.380),
                new Point(105.623,59.929), new Point(111.846,56.460), new Point(131.106,47.179), new Point(132.060,46.720), new Point(161.100,36.053), new Point(168.135,33.828), new Point(172.264,32.521),
                new Point(197.350,25.643)
            };
        }

        /// <summary>
        /// The rapid curve starts lowest of the three, at 113.9 units (about 0.69). It ends at
        /// 25.24 units, close to where the normal curve ends.
        /// </summary>
        private static List<Point> beta_t0_rapid_hardering_cement_original_curvature()
        {
            return new List<Point>()
            {
                new Point(0.0,113.91), new Point(1.621,112.967), new Point(11.202,107.51), new Point(14.074,105.917), new Point(16.626,104.646), new Point(19.189,103.337), new Point(22.066,102.095),
                new Point(24.18,101.149), new Point(28.951,99.045), new Point(35.176,96.326), new Point(37.715,95.072), new Point(40.602,93.79), new Point(43.006,92.693), new Point(43.488,92.473),
                new Point(58.808,84.829), new Point(66.812,80.657), new Point(74.137,76.407), new Point(74.507,76.193), new Point(89.85,67.562), new Point(93.221,65.734), new Point(100.314,61.888),
                new Point(105.212,59.232), new Point(121.297,51.422), new Point(131.106,47.179), new Point(132.060,46.807), new Point(147.030,40.960), new Point(161.100,36.053), new Point(168.135,33.828),
                new Point(172.250,32.477), new Point(175.174,31.558), new Point(195.458,25.64), new Point(198.975,25.24)
            };
        }

        /// <summary>
        /// Reuses the GetGraphBetat0 day axis, so both graphs place the same day counts at the same
        /// coordinates.
        /// </summary>
        private static List<Point> grid_beta_tt0_x_axis() { return grid_beta_t0_x_axis(); }
        /// <summary>
        /// Maps 0–200 linearly to 0–1, so one unit is 0.005. The h0_100 curve's end at 196.23 reads
        /// about 0.98.
        /// </summary>
        private static List<Point> grid_beta_tt0_y_axis() { return new List<Point>() { new Point(0, 0), new Point(40, 0.2), new Point(80, 0.4), new Point(120, 0.6), new Point(160, 0.8), new Point(200, 1) }; }

        /// <summary>
        /// The list is already in ascending X; OrderBy keeps that order and returns a new list. The
        /// points at exactly 24, 43, 74, 101, 132 and 168 coincide with tick positions of the
        /// shared x axis, so those day counts have stored points.
        /// </summary>
        private static List<Point> beta_tt0_h0_100() { return new List<Point>() { new Point(0.000,32.891), new Point(5.655,35.456), new Point(10.880,38.049), new Point(14.258,39.725), new Point(16.605,40.889), new Point(24.000,45.117), new Point(30.497,49.231), new Point(39.104,55.235), new Point(43.000,58.241), new Point(48.238,62.132), new Point(60.375,72.875), new Point(67.526,79.931), new Point(74.000,87.201), new Point(79.010,92.147), new Point(92.012,107.739), new Point(100.078,118.138), new Point(100.582,118.805), new Point(101.000,119.564), new Point(113.097,135.370), new Point(127.725,153.825), new Point(132.000,158.629), new Point(132.853,159.571), new Point(140.269,167.444), new Point(143.513,170.635), new Point(148.361,174.805), new Point(151.638,177.623), new Point(156.697,181.050), new Point(159.794,183.213), new Point(166.187,186.640), new Point(168.000,187.456), new Point(174.770,190.487), new Point(181.211,192.593), new Point(186.686,194.061), new Point(190.957,195.002), new Point(195.722,195.808), new Point(200.000,196.230) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// Written from right to left; OrderBy(c =&gt; c.X) reverses it into ascending X. The same
        /// tick-aligned points at 24, 43, 74, 101, 132 and 168 appear here too.
        /// </summary>
        private static List<Point> beta_tt0_h0_300() { return new List<Point> { new Point(200.000,193.710), new Point(192.036,191.896), new Point(184.933,189.207), new Point(181.572,187.593), new Point(175.906,184.873), new Point(168.000,179.704), new Point(167.362,179.310), new Point(161.605,174.854), new Point(154.993,168.788), new Point(153.063,166.795), new Point(149.051,162.651), new Point(146.192,159.571), new Point(144.980,158.265), new Point(141.338,153.982), new Point(134.118,145.163), new Point(132.000,142.451), new Point(126.821,135.654), new Point(116.042,121.610), new Point(114.469,119.564), new Point(105.181,107.483), new Point(101.000,101.947), new Point(94.058,94.094), new Point(82.371,81.158), new Point(81.018,79.660), new Point(74.000,73.539), new Point(60.392,61.116), new Point(55.857,57.734), new Point(46.273,50.791), new Point(43.000,48.712), new Point(41.492,47.674), new Point(31.166,41.457), new Point(27.698,39.725), new Point(26.163,38.959), new Point(24.000,37.803), new Point(15.545,33.658), new Point(10.014,31.419), new Point(0.000,27.353) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Also written right to left and sorted into ascending X. It rises from 23.6 units (about
        /// 0.12) to 190 units (about 0.95) and is the lowest of the three curves at the left edge.
        /// </summary>
        private static List<Point> beta_tt0_h0_600() { return new List<Point> { new Point(200.000,189.976), new Point(189.724,185.999), new Point(184.638,183.179), new Point(179.866,179.701), new Point(175.051,176.420), new Point(170.739,172.563), new Point(168.000,170.084), new Point(162.349,164.392), new Point(157.785,159.571), new Point(150.638,151.218), new Point(146.996,146.660), new Point(143.284,142.013), new Point(139.800,137.397), new Point(132.672,127.942), new Point(132.000,127.127), new Point(126.143,119.564), new Point(111.023,100.387), new Point(101.000,88.448), new Point(99.509,87.222), new Point(95.426,82.904), new Point(92.188,79.660), new Point(88.454,75.918), new Point(82.713,70.442), new Point(78.409,66.630), new Point(74.000,63.227), new Point(73.857,62.803), new Point(69.311,59.189), new Point(64.722,55.586), new Point(59.937,52.269), new Point(54.894,48.882), new Point(49.860,45.775), new Point(44.830,42.902), new Point(43.000,41.890), new Point(39.352,39.725), new Point(34.751,37.425), new Point(29.227,34.759), new Point(26.420,33.527), new Point(24.000,32.454), new Point(21.323,31.400), new Point(18.444,30.198), new Point(15.836,29.012), new Point(12.920,28.071), new Point(10.274,27.084), new Point(7.614,26.092), new Point(4.770,25.154), new Point(1.824,24.181), new Point(0.000,23.579) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Places day counts 1 to 7300 on a 0–100 span, at roughly half the positions used by
        /// grid_beta_t0_x_axis (24→12, 43→22, 74→37, 101→50, 132→66, 168→84).
        /// </summary>
        private static List<Point> grid_beta_tts_x_axis()
        {
            return new List<Point>()
            {
                new Point(0, Conversions.DaysToSystem(1)),
                new Point(12, Conversions.DaysToSystem(3)),
                new Point(22, Conversions.DaysToSystem(7)),
                new Point(37, Conversions.DaysToSystem(28)),
                new Point(50, Conversions.DaysToSystem(90)),
                new Point(66, Conversions.DaysToSystem(365)),
                new Point(84, Conversions.DaysToSystem(1825)),
                new Point(100, Conversions.DaysToSystem(7300)),
            };
        }
            
        /// <summary>
        /// Maps 0–100 linearly to 0–1, so a curve Y in units reads as that number divided by 100.
        /// For example, Beta_tts_h0_100 ends at 99.5, about 0.995.
        /// </summary>
        private static List<Point> grid_beta_tts_y_axis() { return new List<Point>() { new Point(0, 0), new Point(20, 0.2), new Point(40, 0.4), new Point(60, 0.6), new Point(80, 0.8), new Point(100, 1) }; }

        /// <summary>
        /// An S-shaped rise from 2.93 to 99.5 units across the full 0–100 span. The points are
        /// already in ascending X before sorting.
        /// </summary>
        private static List<Point> Beta_tts_h0_100() { return new List<Point>() { new Point(0.00,2.93), new Point(5.45,4.11), new Point(9.50,5.64), new Point(12.50,7.16), new Point(16.69,9.91), new Point(20.27,13.02), new Point(22.05,14.99), new Point(24.43,17.65), new Point(28.53,23.49), new Point(33.59,32.40), new Point(36.23,37.74), new Point(46.22,59.56), new Point(49.81,66.97), new Point(54.39,75.18), new Point(56.22,78.21), new Point(57.50,80.00), new Point(60.13,83.67), new Point(65.22,88.92), new Point(68.59,91.57), new Point(72.69,94.04), new Point(77.51,96.04), new Point(82.23,97.33), new Point(86.69,98.27), new Point(93.28,98.94), new Point(99.85,99.50) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// Levels off lower than h0_100, ending at 74.3 units (about 0.74), and starts at 1.21.
        /// </summary>
        private static List<Point> Beta_tts_h0_300() { return new List<Point> { new Point(0.00,1.21), new Point(9.77,2.46), new Point(14.34,3.38), new Point(18.94,4.78), new Point(21.94,6.04), new Point(25.05,7.61), new Point(28.46,9.88), new Point(32.56,13.31), new Point(36.44,17.38), new Point(41.15,23.42), new Point(47.73,33.76), new Point(54.99,45.62), new Point(59.08,52.00), new Point(64.15,58.48), new Point(68.66,63.13), new Point(71.78,65.56), new Point(73.51,66.83), new Point(76.95,68.86), new Point(80.43,70.40), new Point(84.16,71.68), new Point(89.21,72.96), new Point(93.60,73.64), new Point(99.90,74.30) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// Shares the 1.21 starting value with h0_300 but flattens at 68.85 units, the lowest end
        /// value of the three.
        /// </summary>
        private static List<Point> Beta_tts_h0_600() { return new List<Point> { new Point(0.00,1.21), new Point(9.78,1.60), new Point(16.67,2.54), new Point(21.50,3.68), new Point(25.48,4.99), new Point(28.85,6.37), new Point(32.05,8.23), new Point(34.88,10.18), new Point(37.62,12.26), new Point(41.90,16.63), new Point(45.75,21.28), new Point(51.92,29.84), new Point(58.03,39.59), new Point(62.41,45.88), new Point(64.68,49.02), new Point(66.46,51.15), new Point(68.56,53.67), new Point(72.03,57.30), new Point(76.00,60.59), new Point(79.73,62.99), new Point(82.61,64.51), new Point(86.44,66.04), new Point(91.61,67.58), new Point(96.33,68.46), new Point(99.63,68.85) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// The two points share the same Y, so this is a horizontal line at 4.35e8 from x 0.05 to
        /// 0.3. 4.35e8 is also the top Y of curves B and C.
        /// </summary>
        private static List<Point> Figure31_CurveA() { return new List<Point>() { new Point(0.05,435000000.000), new Point(0.30,435000000.000) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Listed with X decreasing from 0.30 to 0.0547. Sorting yields ascending X, with Y falling
        /// from 4.35e8 at the left to 1.395e8 at 0.30.
        /// </summary>
        private static List<Point> Figure31_CurveC() { return new List<Point>() { new Point(0.30,139500000.000), new Point(0.29,142560000.000), new Point(0.28,145900000.000), new Point(0.27,149480000.000), new Point(0.26,153420000.000), new Point(0.25,157520000.000), new Point(0.24,161620000.000), new Point(0.23,166420000.000), new Point(0.22,171400000.000), new Point(0.21,176840000.000), new Point(0.20,182560000.000), new Point(0.19,189060000.000), new Point(0.18,194320000.000), new Point(0.17,202960000.000), new Point(0.16,211640000.000), new Point(0.15,221140000.000), new Point(0.14,231320000.000), new Point(0.13,243440000.000), new Point(0.12,256900000.000), new Point(0.11,271960000.000), new Point(0.10,289780000.000), new Point(0.09,310900000.000), new Point(0.08,337020000.000), new Point(0.07,368040000.000), new Point(0.06,409120000.000), new Point(0.0547,435000000.000) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Already ascending in X and not sorted. It starts at 4.35e8 at x 0.135 and falls to
        /// 2.55e8 at 0.30, so it stays above curve C over the x range both cover.
        /// </summary>
        private static List<Point> Figure31_CurveB() { return new List<Point> { new Point(0.135,435000000.000), new Point(0.144,414480000.000), new Point(0.156,393330000.000), new Point(0.167,375690000.000), new Point(0.175,363450000.000), new Point(0.186,348980000.000), new Point(0.200,333000000.000), new Point(0.216,315650000.000), new Point(0.224,308310000.000), new Point(0.239,295400000.000), new Point(0.253,284570000.000), new Point(0.273,270030000.000), new Point(0.300,255000000.000) }; }

        /// <summary>
        /// Each pair has equal X and Y, which makes an identity mapping with ticks every 0.3/6 =
        /// 0.05 up to 0.3. The curve coordinates therefore need no conversion.
        /// </summary>
        private static List<Point> Figure31_x_axis() { double Increment_mm = 0.3 / 6.0; return new List<Point>() { new Point(0, 0), new Point(Increment_mm, Increment_mm), new Point(2 * Increment_mm, 2 * Increment_mm), new Point(3 * Increment_mm, 3 * Increment_mm), new Point(4 * Increment_mm, 4 * Increment_mm), new Point(5 * Increment_mm, 5 * Increment_mm), new Point(6 * Increment_mm, 6 * Increment_mm) }; }

        /// <summary>
        /// Another identity mapping, with ticks every 1e8 up to 5e8. The curves' peak of 4.35e8
        /// sits between the last two ticks.
        /// </summary>
        private static List<Point> Figure31_y_axis() { double Increment_mm = 100000000.0; return new List<Point>() { new Point(0, 0), new Point(Increment_mm, Increment_mm), new Point(2 * Increment_mm, 2 * Increment_mm), new Point(3 * Increment_mm, 3 * Increment_mm), new Point(4 * Increment_mm, 4 * Increment_mm), new Point(5 * Increment_mm, 5 * Increment_mm) }; }

        /// <summary>
        /// Classifies a value against the breakpoints 0.1, 0.3 and 0.6 with a tolerance of 1e-10.
        /// The equality tests run first, so a value at a breakpoint is classified as equal before
        /// any range test sees it. Values outside 0.1–0.6 are caught next, and only then the two
        /// open intervals. Example: 0.2 fails the equality, below-0.1 and above-0.6 tests, then is
        /// greater than 0.1 and less than 0.3, giving Between_h0_100_300. A value of 0.6 returns
        /// Equal_h0_600.
        /// </summary>
        public static FiGraphSegments GetTypeOfGraphs(double h0)
        {
            if (h0.IsEqual(0.1, 1e-10))
                return FiGraphSegments.Equal_h0_100;
            if (h0.IsEqual(0.3, 1e-10))
                return FiGraphSegments.Equal_h0_300;
            if (h0.IsEqual(0.6, 1e-10))
                return FiGraphSegments.Equal_h0_600;
            if (h0.IsLesser(0.1, 1e-10))
                return FiGraphSegments.Lesser_h0_100;
            if (h0.IsGreater(0.6, 1e-10))
                return FiGraphSegments.Bigger_h0_600;
            if (h0.IsGreater(0.1, 1e-10) && h0.IsLesser(0.3, 1e-10))
                return FiGraphSegments.Between_h0_100_300;
            if (h0.IsGreater(0.3, 1e-10) && h0.IsLesser(0.6, 1e-10))
                return FiGraphSegments.Between_h0_300_600;

            // Fallback when none of the tests above succeed.
            return FiGraphSegments.NotSet;
        }

        /// <summary>
        /// A falling curve from 78.2 units at the left to 11.45 near the right edge. On
        /// grid_epscsInf_y_axis one unit is 0.008, so the start reads about 0.63.
        /// </summary>
        private static List<Point> EpscsInfFck20() { return new List<Point>() { new Point(4.58,78.18), new Point(18.53,77.64), new Point(26.53,76.71), new Point(33.08,75.24), new Point(38.11,73.75), new Point(44.47,71.25), new Point(49.78,68.42), new Point(53.87,65.82), new Point(57.21,63.43), new Point(61.97,59.45), new Point(66.28,55.39), new Point(69.77,51.62), new Point(72.46,48.34), new Point(76.10,43.84), new Point(83.61,32.77), new Point(89.02,23.21), new Point(95.06,11.45) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Starts at 65.4 units (about 0.52), below the 78.2 start of the fck20 curve.
        /// </summary>
        private static List<Point> EpscsInfFck35() { return new List<Point>() { new Point(4.72,65.36), new Point(19.03,64.91), new Point(27.08,64.02), new Point(35.45,62.39), new Point(43.71,59.89), new Point(51.52,56.43), new Point(56.83,53.27), new Point(60.95,50.55), new Point(65.85,46.59), new Point(71.69,41.24), new Point(77.01,35.51), new Point(82.48,28.78), new Point(87.25,22.14), new Point(95.09,9.62) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// The lowest of the three at the left, at 54.6 units (about 0.44), ending at 7.93 near x
        /// 95.
        /// </summary>
        private static List<Point> EpscsInfFck50() { return new List<Point>() { new Point(4.96,54.62), new Point(18.37,54.27), new Point(30.52,53.14), new Point(38.12,51.56), new Point(45.46,49.49), new Point(50.18,47.64), new Point(55.48,45.28), new Point(61.29,42.01), new Point(66.15,38.77), new Point(71.37,34.76), new Point(77.75,29.00), new Point(82.58,23.98), new Point(87.77,17.84), new Point(92.27,11.97), new Point(95.17,7.93) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Maps 0–100 linearly to 0–1, the same mapping as grid_beta_fiRH_x_axis.
        /// </summary>
        private static List<Point> grid_epscsInf_x_axis() { return new List<Point>() { new Point(0, 0), new Point(20.0, 0.2), new Point(40.0, 0.4), new Point(60.0, 0.6), new Point(80.0, 0.8), new Point(100.0, 1) }; }

        /// <summary>
        /// Places a tick every 25 units for each 0.2 step, so coordinate 100 reads 0.8.
        /// </summary>
        private static List<Point> grid_epscsInf_y_axis() { double increment = 25.0; return new List<Point>() { new Point(0, 0.0), new Point(increment, 0.2), new Point(2.0 * increment, 0.4), new Point(3.0 * increment, 0.6), new Point(4.0 * increment, 0.8) }; }

        /// <summary>
        /// Three falling curves on linear axes, tagged 2e7, 3.5e7 and 5e7 and added in that order.
        /// </summary>
        public static Graph GetGraphEpscsInf()
        {
            Graph graph = new Graph(grid_epscsInf_x_axis(), AxisMeassureGraph.None, grid_epscsInf_y_axis(), AxisMeassureGraph.None);
            graph.AddCurvature(EpscsInfFck20(), 2e7);
            graph.AddCurvature(EpscsInfFck35(), 3.5e7);
            graph.AddCurvature(EpscsInfFck50(), 5e7);
            return graph;
        }

        /// <summary>
        /// Uses the same three h0 tags as GetGraphBetatt0 (0.1, 0.3, 0.6), on a logarithmic day
        /// axis compressed to 0–100 and a linear 0–1 y axis.
        /// </summary>
        public static Graph GetGraphBetatts()
        {
            Graph graph = new Graph(grid_beta_tts_x_axis(), AxisMeassureGraph.Logarithmic, grid_beta_tts_y_axis(), AxisMeassureGraph.None);
            graph.AddCurvature(Beta_tts_h0_100(), 0.1);
            graph.AddCurvature(Beta_tts_h0_300(), 0.3);
            graph.AddCurvature(Beta_tts_h0_600(), 0.6);
            return graph;
        }

        /// <summary>
        /// Spaces the decades evenly at 32 units per factor of ten, from 1 day at 0 to 10000 days
        /// at 128. On a log scale, coordinate 48 lies halfway between the 10-day and 100-day ticks,
        /// near 31.6 days.
        /// </summary>
        private static List<Point> grid_beta_tts_x_axis_Revision()
        {
            return new List<Point>()
            {
                new Point(0, Conversions.DaysToSystem(1)),
                new Point(32, Conversions.DaysToSystem(10)),
                new Point(64, Conversions.DaysToSystem(100)),
                new Point(96, Conversions.DaysToSystem(1000)),
                new Point(128, Conversions.DaysToSystem(10000)),
            };
        }

        /// <summary>
        /// Uses the same linear 0–100 to 0–1 mapping as grid_beta_tts_y_axis.
        /// </summary>
        private static List<Point> grid_beta_tts_y_axis_Revision() { return new List<Point>() { new Point(0, 0), new Point(20, 0.2), new Point(40, 0.4), new Point(60, 0.6), new Point(80, 0.8), new Point(100, 1) }; }

        /// <summary>
        /// Every Revision curve ends at the same X, 128.1788, just past the 10000-day tick at 128.
        /// This one rises from 2.72 to 99.7 units.
        /// </summary>
        private static List<Point> Beta_tts_h0_100_Revision() { return new List<Point> { new Point(0.000000,2.720249777897), new Point(14.809053379644,6.983162588982), new Point(26.847886214426,14.842503974318), new Point(37.629589831357,27.007079196661), new Point(49.075044453688,45.809186941992), new Point(59.111725677465,63.205108245231), new Point(62.545557383626,69.024822630164), new Point(68.678045277420,77.288682782940), new Point(72.565734690779,82.296349787060), new Point(81.344570140102,89.447638117511), new Point(85.195044839500,91.689128469275), new Point(92.811394329547,94.945630900345), new Point(99.289216277100,96.662442494991), new Point(105.090920839148,97.963329590235), new Point(111.658485722690,98.623285457965), new Point(119.003098456648,98.992968464695), new Point(123.955047787687,99.276195721428), new Point(128.178832750697,99.703291036284) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// Lies between the 0.1 and 0.3 curves: it starts at 0.83 and levels off at 84.2 units.
        /// </summary>
        private static List<Point> Beta_tts_h0_200_Revision() { return new List<Point> { new Point(0.000000,0.832834616715), new Point(16.060900881881,2.561623477264), new Point(22.786662971845,3.822085097922), new Point(28.136694168601,5.464502956725), new Point(37.002475671687,9.589651450420), new Point(46.747183193989,17.343399293442), new Point(56.285418398005,28.144076786239), new Point(72.237470864511, 52.029882205285), new Point(78.879245586046,60.873511102286), new Point(82.717873986747,65.401782820820), new Point(90.897148033568,72.655089087139), new Point(92.362725879048,73.724957305873), new Point(103.637351095469,79.602266111121), new Point(113.889346021439,82.489809708920), new Point(128.178832750697,84.182879513156) }.OrderBy(c => c.X).ToList(); }
        private static List<Point> Beta_tts_h0_300_Revision() { return new List<Point> { new Point(0.000000,0.369291848523), new Point(17.592482836499,1.268928594261), new Point(32.381506147593,3.751651685679), new Point(39.183697089547,5.890618688849), new Point(46.979451550025,9.595610794500), new Point(55.653461702575,15.554004396601), new Point(59.921007017703,19.810741242355), new Point(64.245911533259,24.672630620727), new Point(79.899645305131,45.233438869152), new Point(82.061172973743,47.892845197324), new Point(90.013495052235,56.640551285062), new Point(94.480474250617,60.232949504973), new Point(103.863436261452,66.877090110764), new Point(107.284774456499,68.351190444944), new Point(114.186451192789,70.995132652404), new Point(124.583329241179,73.211269389672), new Point(128.178832750697,73.412346889711) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// The slowest rise of the four, from 0.146 to 66.8 units.
        /// </summary>
        private static List<Point> Beta_tts_h0_500_Revision() { return new List<Point> { new Point(0.000000,0.145694082313), new Point(29.886271133995,1.478003506304), new Point(37.173778929544,2.153981711787), new Point(45.177230788953,4.107039810091), new Point(55.107942536864,7.692113317215), new Point(60.981418332976,10.966908671568), new Point(64.649460032424,13.716587747339), new Point(72.615986111989,20.476218932700), new Point(92.628406576096,44.383726925060), new Point(104.132457036865,55.914295828577), new Point(113.731021684009,62.104183546019), new Point(123.847541182329,65.882121040596), new Point(126.702360480218,66.678440279123), new Point(128.178832750697,66.842166840037) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Four curves tagged 0.1, 0.2, 0.3 and 0.5, on the decade axis of
        /// grid_beta_tts_x_axis_Revision and a linear 0–1 y axis.
        /// </summary>
        public static Graph GetGraphBetatts_Revision()
        {
            Graph graph = new Graph(grid_beta_tts_x_axis_Revision(), AxisMeassureGraph.Logarithmic, grid_beta_tts_y_axis_Revision(), AxisMeassureGraph.None);
            graph.AddCurvature(Beta_tts_h0_100_Revision(), 0.1);
            graph.AddCurvature(Beta_tts_h0_200_Revision(), 0.2);
            graph.AddCurvature(Beta_tts_h0_300_Revision(), 0.3);
            graph.AddCurvature(Beta_tts_h0_500_Revision(), 0.5);

            return graph;
        }

        /// <summary>
        /// Coordinate 0 carries 0.2, not 0. With 25 units per 0.2 step, the 0–100 span covers 0.2
        /// to 1.0, and coordinate 50 reads 0.6.
        /// </summary>
        private static List<Point> grid_epscdInf_x_axis() { return new List<Point>() { new Point(0, 0.2), new Point(25, 0.4), new Point(50, 0.6), new Point(75, 0.8), new Point(100, 1) }; }

        /// <summary>
        /// Seven steps of 80/7 ≈ 11.43 units each reach 0.7 at coordinate 80. One unit is therefore
        /// 0.00875, so the C20_25 start at 70.28 reads about 0.615.
        /// </summary>
        private static List<Point> grid_epscdInf_y_axis() { double increment = 80.0 / 7.0; return new List<Point>() { new Point(0, 0), new Point(increment, 0.1), new Point(2.0 * increment, 0.2), new Point(3.0 * increment, 0.3), new Point(4.0 * increment, 0.4), new Point(5.0 * increment, 0.5), new Point(6.0 * increment, 0.6), new Point(7.0 * increment, 0.7) }; }

        /// <summary>
        /// Falls to exactly 0 at x 100, which reads 1.0 on the x axis.
        /// </summary>
        private static List<Point> Beta_epscdInf_C20_25() { return new List<Point> { new Point(0.000000,70.278040888063), new Point(12.443155433666,68.922180029944), new Point(20.283442540157,67.416670882698), new Point(27.230885927433,65.632363584674), new Point(34.457342860704,63.178941214802), new Point(40.658114913943,60.471660977959), new Point(46.035898361375,57.829956248498), new Point(53.611405783636,53.143983352703), new Point(59.347147044556,49.070791407567), new Point(65.979775059002,43.505687784077), new Point(72.708421650553,36.876941582993), new Point(80.291900277222,28.345501316811), new Point(85.463883326431,21.916023518520), new Point(91.354967973179,13.520870045823), new Point(100.000000,0) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// Starts lower, at 48.94 units (about 0.43), and also reaches 0 at x 100.
        /// </summary>
        private static List<Point> Beta_epscdInf_C50_60() { return new List<Point> { new Point(0.000000,48.939621716017), new Point(9.416298315148,48.388849893276), new Point(21.538220606837,46.863888866337), new Point(30.302632631757,45.121076210272), new Point(38.107755477556,43.029700985300), new Point(46.305314467514,40.241200810984), new Point(52.985575322816,37.377409932168), new Point(60.472662877501,33.603061883146), new Point(69.241323948257,28.211135964208), new Point(79.424304363253,20.562669495955), new Point(86.379209739090,14.237819477964), new Point(90.571991641946,10.245961494011), new Point(100.000000,0) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Adds only two curves, tagged 2e7 and 5e7. This graph tags its C20_25 curve with 2e7,
        /// while the GetGraphFigure2FiRH graphs tag their C20_25 line with 2.5e7.
        /// </summary>
        public static Graph GetGraphEpscdInf()
        {
            Graph graph = new Graph(grid_epscdInf_x_axis(), AxisMeassureGraph.None, grid_epscdInf_y_axis(), AxisMeassureGraph.None);
            graph.AddCurvature(Beta_epscdInf_C20_25(), 2e7);
            graph.AddCurvature(Beta_epscdInf_C50_60(), 5e7);
            return graph;
        }

        /// <summary>
        /// Spaces 250 units per decade, from 0.1 day at 0 to 1000 days at 1000. On a log scale,
        /// coordinate 125 falls about 0.32 day.
        /// </summary>
        private static List<Point> grid_epsca_x_axis()
        {
            return new List<Point>()
            {
                new Point(0, Conversions.DaysToSystem(0.1)),
                new Point(250, Conversions.DaysToSystem(1)),
                new Point(500, Conversions.DaysToSystem(10)),
                new Point(750, Conversions.DaysToSystem(100)),
                new Point(1000, Conversions.DaysToSystem(1000))
            };
        }

        /// <summary>
        /// Maps 142 units to each 0.02 step, so 852 reads 0.12 and the C50_60 end at 846 reads
        /// about 0.119.
        /// </summary>
        private static List<Point> grid_epsca_y_axis() { return new List<Point>() { new Point(0, 0), new Point(142, 0.02), new Point(284, 0.04), new Point(426, 0.06), new Point(568, 0.08), new Point(710, 0.10), new Point(852, 0.12) }; }

        /// <summary>
        /// Ends at exactly (1000, 846), the right edge of the x axis; this is the highest of the
        /// four curves.
        /// </summary>
        private static List<Point> Beta_epsca_C50_60() { return new List<Point> { new Point(0.000000,47.137124216333), new Point(121.455428225751,83.841118645138), new Point(246.829613025890,149.160905918529), new Point(288.751666911227,177.939402646049), new Point(364.915276026266,238.334362217806), new Point(378.747142221379,250.958035199878), new Point(417.341619134620,292.074365524969), new Point(495.808402328028,386.245385429991), new Point(697.658701679402,669.729164991910), new Point(742.954054773879,721.563690965004), new Point(815.140315910037,789.852456125406), new Point(893.210058090647,828.340163292427), new Point(1000.000000,846.000000) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// The last two points share the same Y, so the curve is flat from x 976.6 to the right
        /// edge.
        /// </summary>
        private static List<Point> Beta_epsca_C40_50() { return new List<Point> { new Point(0.000000,37.130538654334), new Point(120.235632986248,66.336835262008), new Point(246.764630727032,114.732637380215), new Point(328.723296757025,164.842278167132), new Point(378.000054090781,198.993406765357), new Point(405.540582768621,220.314174235756), new Point(463.980351940542,273.599224508003), new Point(547.987521861064,361.921019650758), new Point(663.025526291336,493.208919471967), new Point(699.659748602957,530.082008133364), new Point(744.223561147977,569.751773641271), new Point(815.524835401366,622.988208241518), new Point(891.021745153236,652.732358470969), new Point(976.644168198393,666.216761381596), new Point(1000.000000,666.216761381596) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// Likewise flat over its last segment, from x 962.9 to 1000.
        /// </summary>
        private static List<Point> Beta_epsca_C30_37() { return new List<Point> { new Point(0.000000,26.043674834692), new Point(119.758949542059,47.369108339728), new Point(245.161362156589,84.152700565501), new Point(302.930885067199,107.241154431243), new Point(342.972058298667,125.934445003339), new Point(406.809945642843,162.700483133143), new Point(463.195065068658,199.400002551744), new Point(563.291589257688,278.226433176896), new Point(676.498521378280,373.706993894036), new Point(741.260691426212,418.787319368902), new Point(818.004059620423,460.451132249537), new Point(904.216017189970,483.257506782625), new Point(962.865796116457,490.884109557182), new Point(1000.000000,490.884109557182) }.OrderBy(c => c.X).ToList(); }
        /// <summary>
        /// The lowest curve; its last two Y values differ by only about 2e-6.
        /// </summary>
        private static List<Point> Beta_epsca_C20_25() { return new List<Point> { new Point(0.000000,16.443622327869), new Point(133.878397685005,29.982291256153), new Point(280.785174064457,61.847650526913), new Point(341.029074601524,77.594265562416), new Point(388.365318645270,94.184398339479), new Point(444.756599307712,117.785515478820), new Point(513.548056094206,149.942037862578), new Point(625.126579391819,210.579986214368), new Point(638.321329692747,217.750744202698), new Point(664.922071125636,232.207060144651), new Point(743.245368780985,267.268043476819), new Point(805.899178467790,289.877720959575), new Point(838.138069001349,297.547712761763), new Point(891.101966213160,306.751700297934), new Point(961.739766473597,314.252282035561), new Point(1000.000000,314.252279879263) }.OrderBy(c => c.X).ToList(); }

        /// <summary>
        /// Four curves on a logarithmic time axis, added from the highest tag (5e7) down to 2e7.
        /// This is the reverse of the ascending order used by the other multi-curve graphs.
        /// </summary>
        public static Graph GetGraphEpsca()
        {
            Graph graph = new Graph(grid_epsca_x_axis(), AxisMeassureGraph.Logarithmic, grid_epsca_y_axis(), AxisMeassureGraph.None);
            graph.AddCurvature(Beta_epsca_C50_60(), 5e7);
            graph.AddCurvature(Beta_epsca_C40_50(), 4e7);
            graph.AddCurvature(Beta_epsca_C30_37(), 3e7);
            graph.AddCurvature(Beta_epsca_C20_25(), 2e7);
            return graph;
        }
    }
}
