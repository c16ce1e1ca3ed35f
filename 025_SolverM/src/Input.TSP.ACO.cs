using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class Input
    {
        public partial class TSP
        {
            /// <summary>Number of nodes of the problem being solved (side of the cost table).</summary>
            int size;

            /// <summary>
            /// Shortest round trip (or, with noReturn, open path from the start node) through the
            /// nodes whose distances are in cost (upper triangle with the diagonal, row by row,
            /// when sym). Up to 10 nodes the exact dynamic programme is used; above that an ant
            /// colony (pheromone in pheromonL, best tour length per edge in memL) with a fixed
            /// seed, so the same input gives the same order. The order holds node indexes; a round
            /// trip ends at its start again (n + 1 entries), an open path has n.
            /// </summary>
            public bool Try_TSP_ACO(MinorTask.TaskInfo taskInfo, List<(double, double)> coordinates, List<double> cost, out List<int> order, bool sym, int? iterations, bool noReturn, bool improve)
            {
                order = null;
                if (cost == null || cost.Count < 3)
                    return false;
                size = sym ? (int)Math.Round((-1 + Math.Sqrt(1 + 8.0 * cost.Count)) / 2) : (int)Math.Round(Math.Sqrt(cost.Count));
                if (size < 2 || (sym ? size * (size + 1) / 2 : size * size) != cost.Count)
                    return false;
                if (size <= 10)
                    return Try_TSP_Dyn2(cost, out order, sym, noReturn);

                int n = size;
                int tableLength = cost.Count;
                pheromonL = Enumerable.Repeat(1.0, tableLength).ToList();
                memL = Enumerable.Repeat(double.MaxValue, tableLength).ToList();
                var rnd = new Random(12345);
                int ants = Math.Min(n, 20);
                int rounds = iterations ?? 100;
                const double alpha = 1.0, beta = 3.0, rho = 0.1;
                List<int> best = null;
                double bestLength = double.MaxValue;

                for (int r = 0; r < rounds; r++)
                {
                    var tours = new List<(List<int> tour, double length)>(ants);
                    for (int a = 0; a < ants; a++)
                    {
                        int start = noReturn ? 0 : a % n;
                        var tour = new List<int>(n + 1) { start };
                        var left = new HashSet<int>(Enumerable.Range(0, n));
                        left.Remove(start);
                        double length = 0;
                        int at = start;
                        while (left.Count > 0)
                        {
                            double total = 0;
                            var weights = new List<(int node, double w)>(left.Count);
                            foreach (int j in left)
                            {
                                double d = Math.Max(GetValue(cost, n, at, j, sym), 1e-12);
                                double w = Math.Pow(GetValuePher(at, j, sym), alpha) * Math.Pow(1 / d, beta);
                                weights.Add((j, w));
                                total += w;
                            }
                            double pick = rnd.NextDouble() * total;
                            int next = weights[weights.Count - 1].node;
                            foreach (var (node, w) in weights)
                            {
                                pick -= w;
                                if (pick <= 0) { next = node; break; }
                            }
                            length += GetValue(cost, n, at, next, sym);
                            tour.Add(next);
                            left.Remove(next);
                            at = next;
                        }
                        if (!noReturn)
                        {
                            length += GetValue(cost, n, at, start, sym);
                            tour.Add(start);
                        }
                        if (improve)
                            TwoOpt(cost, tour, ref length, sym, noReturn);
                        tours.Add((tour, length));
                        if (length < bestLength)
                        {
                            bestLength = length;
                            best = new List<int>(tour);
                        }
                    }
                    for (int k = 0; k < tableLength; k++)
                        pheromonL[k] *= 1 - rho;
                    foreach (var (tour, length) in tours)
                        for (int k = 0; k + 1 < tour.Count; k++)
                        {
                            AddValuePher(1 / Math.Max(length, 1e-12), tour[k], tour[k + 1], sym);
                            int ix = GetIndex(n, tour[k], tour[k + 1], sym);
                            memL[ix] = Math.Min(GetValueMem(tour[k], tour[k + 1], sym), length);
                        }
                }

                if (best == null)
                    return false;
                if (!noReturn)
                {
                    // The round trip is turned to start at node 0.
                    best.RemoveAt(best.Count - 1);
                    int s = best.IndexOf(0);
                    best = best.Skip(s).Concat(best.Take(s)).ToList();
                    best.Add(best[0]);
                }
                order = best;
                return true;
            }

            /// <summary>Shortens the tour by reversing stretches while that helps (2-opt).</summary>
            static void TwoOpt(List<double> cost, List<int> tour, ref double length, bool sym, bool noReturn)
            {
                int n = (int)Math.Round(sym ? (-1 + Math.Sqrt(1 + 8.0 * cost.Count)) / 2 : Math.Sqrt(cost.Count));
                bool better = true;
                int last = tour.Count - 1;
                while (better)
                {
                    better = false;
                    for (int i = 1; i < last - 1; i++)
                        for (int k = i + 1; k < (noReturn ? last + 1 : last); k++)
                        {
                            int a = tour[i - 1], b = tour[i], c = tour[k];
                            double before = GetValue(cost, n, a, b, sym);
                            double after = GetValue(cost, n, a, c, sym);
                            if (k + 1 <= last)
                            {
                                int d = tour[k + 1];
                                before += GetValue(cost, n, c, d, sym);
                                after += GetValue(cost, n, b, d, sym);
                            }
                            if (after < before - 1e-12)
                            {
                                tour.Reverse(i, k - i + 1);
                                length -= before - after;
                                better = true;
                            }
                        }
                }
            }
        }
    }
}
