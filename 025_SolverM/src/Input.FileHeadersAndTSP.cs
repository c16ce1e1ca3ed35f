/*
 * Searches for a least-cost visiting order over nodes 0..size-1 by exhaustive recursion, with edge
 * costs held in a flat list. The list is either a full size×size row-major matrix or, when sym is
 * set, the upper triangle including the diagonal. The public Try methods derive size from the list
 * length, start the recursion at node 0, and turn the chosen order into an index list that begins
 * at 0 and, unless noReturn is set, ends with 0 again. GetIndex maps a node pair to a list
 * position for every cost, memory and pheromone lookup. The file also holds integer constants
 * named for entries in two file headers, and extension methods that turn solver, eigenvalue,
 * nonlinear and mass matrix enums into keyword strings, throwing on unlisted values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class Input
    {
        #region TSP

        public partial class TSP
        {
            /// <summary>
            /// Flat edge-cost list read by GetValueMem in the layout GetIndex expects. TSP_Dyn3
            /// takes its costs from here, not from the cost list passed to Try_TSP_Dyn3, so this
            /// list must be filled for the same size and symmetry before the search runs.
            /// </summary>
            List<double> memL = new();
            /// <summary>
            /// Per-edge amounts in the same flat layout as memL, read by GetValuePher and increased
            /// in place by AddValuePher.
            /// </summary>
            List<double> pheromonL = new();
            double evap_rate = 0.15;
            double pher_exp = 1;
            double inv_dist_exp = 1;

            /// <summary>
            /// Returns false with indexes null when cost is null, has fewer than three entries, or
            /// the quadratic has no roots. Only cost.Count is used here, to derive size.
            /// </summary>
            public bool Try_TSP_Dyn3(List<double> cost, out List<int> indexes, bool sym, bool noReturn = false)
            {
                bool suc = false;

                indexes = null;
                if (cost != null && cost.Count > 2)
                {
                    var num1 = cost.Count;

                    // Solving x² + x − 2n = 0 gives x(x+1)/2 = n, the length of a triangle with
                    // diagonal. For n = 6 the roots are 3 and −4, so the larger one gives size 3.
                    if (SolverMc.Functions.TryFindQuadraticRoot(1, 1, -2 * Convert.ToDouble(num1), out var roots))
                    {
                        // Without sym the list is a full square, so size is the rounded square
                        // root: 9 entries give 3. Convert.ToInt32 rounds rather than truncates, so
                        // a count that is neither triangular nor square still produces a size.
                        var size = sym ? Math.Max(Convert.ToInt32(roots.Item1), Convert.ToInt32(roots.Item2)) : Convert.ToInt32(Math.Sqrt(Convert.ToDouble(num1)));

                        HashSet<int> hashSet = new HashSet<int>(size);
                        for (int i = 1; i < size; i++)
                        {
                            hashSet.Add(i);
                        }

                        // Slot 0 holds the fixed start node 0. TSP_Dyn3 writes the chosen order
                        // into slots 1..size-1 and the closing 0 into slot size.
                        var used = new int[size + 1];
                        used[0] = 0;
                        Path path1 = new Path();
                        path1.node = 0;
                        TSP_Dyn3(0, 1, size, used, sym, path1);
                        indexes = used.ToList();
                        if (noReturn)
                        {
                            // The array always has size+1 entries, so dropping the closing 0
                            // leaves exactly size.
                            if (indexes.Count - 1 == size)
                            {
                                indexes.RemoveAt(indexes.Count - 1);
                                suc = indexes.Count == size;
                            }
                        }
                        else
                        {
                            suc = indexes.Count - 1 == size;
                        }
                    }
                }
                return suc;
            }

            /// <summary>
            /// Places a node at slot ix, recurses for the rest, and returns the least cost from
            /// source through all unplaced nodes and back to 0. The best tail from slot ix on is
            /// copied into the caller's used array. Every ordering of nodes 1..size-1 is tried, so
            /// the work grows with (size-1)!.
            /// </summary>
            double TSP_Dyn3(int source, int ix, int size, int[] used, bool sym, Path p)
            {
                var minimum = 0.0;
                var sum = double.MaxValue;

                // A private copy of the placed prefix lets each candidate be tried without
                // disturbing the caller's array. Slots from ix on start at 0, which never matches
                // a candidate because candidates start at 1.
                var used1 = new int[size + 1];
                for (int i = 0; i < ix; i++)
                {
                    used1[i] = used[i];
                }

                if (ix < size)
                {
                    p.path = new Path();
                    var min_num = 0;

                    for (var i = 1; i < size; ++i)
                    {
                        if (!used1.Any(x => x == i))
                        {
                            used1[ix] = i;
                            // The child call writes its best tail into used1, so when it returns
                            // used1 holds a full order for this candidate.
                            var val = GetValueMem(source, i, sym) + TSP_Dyn3(i, ix + 1, size, used1, sym, p.path);
                            if (val < sum)
                            {
                                sum = val;
                                min_num = i;
                                // Example with size 3: choosing 1 at slot 1 and then 2 gives used1
                                // = [0,1,2,0] at cost(0,1)+cost(1,2)+cost(2,0). If that beats
                                // choosing 2 first, slots 1..3 of used take these values.
                                for (var hh = ix; hh < size + 1; hh++)
                                {
                                    used[hh] = used1[hh];
                                }
                            }
                            for (var hh = ix; hh < size + 1; hh++)
                            {
                                // After each candidate, its tail is cleared to −1, a
                                // value no node has. This way its nodes do not count as placed
                                // for the next candidate.
                                used1[hh] = -1;
                            }
                        }
                    }

                    minimum = sum;
                    p.node = min_num;
                }
                else
                {
                    // All slots are filled, so the tour closes with the edge back to node 0. The
                    // closing 0 in slot size comes from the zero-filled copy made at the last
                    // placing level, which has only one candidate.
                    minimum = GetValueMem(source, 0, sym);
                    p.node = 0;
                }

                return minimum;
            }

            /// <summary>
            /// Same contract as Try_TSP_Dyn3, but costs come from the cost argument and the order
            /// is rebuilt from the Path chain that TSP_Dyn2 fills. used enters and leaves the
            /// search as [0], and the walk appends the chosen nodes and the closing 0. For size 3,
            /// a best order of 1 then 2 gives [0,1,2,0].
            /// </summary>
            public bool Try_TSP_Dyn2(List<double> cost, out List<int> indexes, bool sym, bool noReturn = false)
            {
                bool suc = false;

                indexes = null;
                if (cost != null && cost.Count > 2)
                {
                    var num1 = cost.Count;

                    if (SolverMc.Functions.TryFindQuadraticRoot(1, 1, -2 * Convert.ToDouble(num1), out var roots))
                    {
                        var size = sym ? Math.Max(Convert.ToInt32(roots.Item1), Convert.ToInt32(roots.Item2)) : Convert.ToInt32(Math.Sqrt(Convert.ToDouble(num1)));

                        // Candidates for the search: every node except the start node 0.
                        HashSet<int> hashSet = new HashSet<int>(size);
                        for (int i = 1; i < size; i++)
                        {
                            hashSet.Add(i);
                        }

                        var used = new List<int>(size) { 0 };

                        Path path1 = new Path();
                        path1.node = 0;

                        TSP_Dyn2(cost, size, 0, hashSet, ref used, sym, path1);

                        // The search overwrites path1.node with the first chosen node, so this
                        // walk yields the visiting order, ending with the 0 that the leaf records.
                        for (Path? link = path1; link != null; link = link.path)
                        {
                            used.Add(link.node);
                        }

                        indexes = used;
                        if (noReturn)
                        {
                            if (indexes.Count - 1 == size)
                            {
                                indexes.RemoveAt(indexes.Count - 1);
                                suc = indexes.Count == size;
                            }
                        }
                        else
                        {
                            suc = indexes.Count - 1 == size;
                        }
                    }
                }
                return suc;
            }

            /// <summary>
            /// Tries each node left in toUse as the next stop after source, recursing on a copy of
            /// the set without it, and keeps the cheapest. p.node gets that node and p.path the
            /// winning child's chain, so the best branch forms a linked list down to a leaf whose
            /// node is 0. With no nodes left the leaf contributes 0, so the totals compared are the
            /// costs of the open path from node 0. Ties keep the first candidate in the set's
            /// enumeration order, and used is only copied, never changed.
            /// </summary>
            double TSP_Dyn2(List<double> cost, int size, int source, HashSet<int> toUse, ref List<int> used, bool sym, Path p)
            {
                var minimum = 0.0;
                var sum = double.MaxValue;

                if (toUse.Count > 0)
                {
                    p.path = new Path();
                    var min_num = 0;

                    foreach (var num1 in toUse)
                    {
                        var usedL = new List<int>(used);
                        // Each branch gets its own copy of the set, so removing num1 here does not
                        // affect its siblings.
                        var toUse1 = new HashSet<int>(toUse);
                        toUse1.Remove(num1);
                        // A fresh Path for each candidate is kept only if that candidate wins, so
                        // a losing branch's chain is dropped.
                        var p1 = new Path();
                        var val = GetValue(cost, size, source, num1, sym) + TSP_Dyn2(cost, size, num1, toUse1, ref usedL, sym, p1);
                        if (val < sum)
                        {
                            sum = val;
                            min_num = num1;
                            p.path = p1;
                        }
                    }

                    minimum = sum;
                    p.node = min_num;
                }
                else
                {
                    GetValue(cost, size, source, 0, sym);
                    p.node = 0;
                }

                return minimum;
            }

            /// <summary>
            /// One link of a visiting order: the node chosen at that depth, and the link for the
            /// next depth, which is null after the last.
            /// </summary>
            class Path
            {
                public int node;
                public Path? path;
            }

            /// <summary>
            /// Static variant that carries the order in a list. Each level appends its candidate to
            /// a copy of used and, after the loop, replaces the caller's list with the copy that
            /// gave the lowest total. The leaf appends the list's first entry to close the order
            /// and contributes 0, so used must not be empty there. Candidates are scanned by number
            /// from 0 to size-1, so ties keep the lowest node.
            /// </summary>
            static double TSP_Dyn(List<double> cost, int size, int source, HashSet<int> toUse, ref List<int> used, bool sym)
            {
                var minimum = 0.0;
                var sum = double.MaxValue;
                var used1 = new List<int>(used);

                if (toUse.Count > 0)
                {
                    for (var i = 0; i < size; ++i)
                    {
                        if (toUse.Contains(i))
                        {
                            var usedL = new List<int>(used);
                            var toUse1 = new HashSet<int>(toUse);
                            toUse1.Remove(i);
                            usedL.Add(i);
                            var val = GetValue(cost, size, source, i, sym) + TSP_Dyn(cost, size, i, toUse1, ref usedL, sym);
                            if (val < sum)
                            {
                                sum = val;
                                used1 = new List<int>(usedL);
                            }
                        }
                    }

                    minimum = sum;
                    // Replacing the ref target hands the best full order up to the caller, which
                    // then compares it against its other candidates.
                    used = used1;
                }
                else
                {
                    GetValue(cost, size, source, used1.First(), sym);
                    used.Add(used1.First());
                }

                return minimum;
            }

            /// <summary>
            /// Takes size from the enclosing class rather than from a parameter, so that size must
            /// match the layout pheromonL was built with.
            /// </summary>
            void AddValuePher(double value, int row, int col, bool sym)
            {
                pheromonL[GetIndex(size, row, col, sym)] += value;
            }
            double GetValuePher(int row, int col, bool sym)
            {
                return pheromonL[GetIndex(size, row, col, sym)];
            }
            double GetValueMem(int row, int col, bool sym)
            {
                return memL[GetIndex(size, row, col, sym)];
            }
            static double GetValue(List<double> cost, int size, int row, int col, bool sym)
            {
                return cost[GetIndex(size, row, col, sym)];
            }
            /// <summary>
            /// Maps a node pair to a position in the flat list. With sym the pair is ordered so
            /// row1 ≤ col1, and the triangle's rows are stacked: row r starts at size·r − (r² −
            /// r)/2 and holds columns r..size−1. For size 4, (3,2) becomes (2,3), giving 4·2 − 1 +
            /// 3 − 2 = 8, the last of 10 entries. Without sym the layout is row-major, so (3,2)
            /// gives 3·4 + 2 = 14.
            /// </summary>
            static int GetIndex(int size, int row, int col, bool sym)
            {
                var index = 0;
                if (sym)
                {
                    int row1, col1;
                    if (row <= col)
                    {
                        row1 = row;
                        col1 = col;
                    }
                    else
                    {
                        row1 = col;
                        col1 = row;
                    }

                    index = size * row1 - (row1 * row1 - row1) / 2 + col1 - row1;
                }
                else
                {
                    index = row * size + col;
                }

                return index;
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Holds only constants. Each summary describes the header entry the constant names, not
        /// the constant's own number, which is distinct within the class.
        /// </summary>
        public static class EXMfile
        {
            public static class Header
            {
                /// <summary>
                /// value_size is declared separately in each header class, with the value 4 here
                /// and in FUNXfile, so changing one does not change the other.
                /// </summary>
                public const int value_size = 4;
                /// <summary>
                /// Size of GSS
                /// </summary>
                public const int MX_UZOL_GSS = 0;
                /// <summary>
                /// Size of LSS
                /// </summary>
                public const int MX_UZOL_LSS = 1;
                /// <summary>
                /// Number of structure properties
                /// </summary>
                public const int MX_PRUT = 2;
                /// <summary>
                /// Number of data of properties of surface
                /// </summary>
                public const int MX_PLOCHA = 3;
                /// <summary>
                /// Number of data of properties of volume 
                /// </summary>
                public const int MX_SOLID = 4;
                /// <summary>
                /// Program version
                /// </summary>
                public const int MX_VERZIA = 13;
                /// <summary>
                /// Subversion
                /// </summary>
                public const int MX_SUBVERZIA = 14;
                /// <summary>
                /// Size of information about substructure dimension
                /// </summary>
                public const int MX_DIMMX = 15;
                /// <summary>
                /// Size of information about dimension of main structure
                /// </summary>
                public const int MX_DIM = 16;
            }
        }

        public static class FUNXfile
        {
            public static class Header
            {
                public const int value_size = 4;
                /// <summary>
                /// 1 if FUNX file was generated in new format.
                /// 0 if FUNX file was generated in old format.
                /// </summary>
                public const int FX_VERZIA = 0;
                public const int FX_SUBVERZIA = 11;
                /// <summary>
                /// Structure model characteristics
                /// </summary>
                public const int FX_MODEL = 1;
                /// <summary>
                /// Basic dimension of structure model
                /// </summary>
                public const int FX_NDIM = 2;
                /// <summary>
                /// Number of GSS degrees of freedom
                /// </summary>
                public const int FX_NN = 4;
                /// <summary>
                /// Number of beam type elements
                /// </summary>
                public const int FX_NBEAM = 5;
                /// <summary>
                /// Number of elements
                /// </summary>
                public const int FX_NELEM = 6;
                /// <summary>
                /// Number of triangluar or rectangular elements in the structure model 
                /// </summary>
                public const int FX_NBRIK = 7;
                /// <summary>
                /// Number of poins (a, b, c). Number of columns in the A matrix.
                /// </summary>
                public const int FX_POC = 20;
                /// <summary>
                /// Number of points for the graphs of influence lines. Number of rows in the A matrix
                /// </summary>
                public const int FX_TAB = 22;
                /// <summary>
                /// Maximum of functions values
                /// </summary>
                public const int FX_MAXFUN = 23;
                /// <summary>
                /// In the old FX format, this value is set to 0. In the new FX format, dimension of vector INDZD must be indicated there.
                /// </summary>
                public const int FX_DIMIX = 55;
                /// <summary>
                /// In the old FX format, this value is set to 0. In the new FX format, dimension of displacement units must be pointed out there
                /// </summary>
                public const int FX_DIM = 64;
            }
        }

        #endregion
    }

    /// <summary>
    /// Extension methods that turn enums into upper-case keyword strings. Every switch ends in a
    /// default that throws, so a new enum member needs its own case here.
    /// </summary>
    internal static class EnumToPro
    {
        public static string GetProString(this VelkaData.numerical_solver s)
        {
            switch (s)
            {
                case VelkaData.numerical_solver.Direct:
                    return "DIRECT";
                case VelkaData.numerical_solver.DirectUnsym:
                    return "DIRECT, UNSYM";
                case VelkaData.numerical_solver.Iterative:
                    return "ITERATIVE";
                case VelkaData.numerical_solver.Lanczos:
                    return "LANCZOS";
                case VelkaData.numerical_solver.Polynome:
                    return "POLYNOME";
                default:
                    // The message includes the value as serialized by Json.NET, so the failing
                    // value appears in the text.
                    throw new Exception("Unknown numerical solver type!!! " + Newtonsoft.Json.JsonConvert.SerializeObject(s));
            }
        }
        /// <summary>
        /// Delegates to the solver mapping instead of repeating literals: Icg gives "ITERATIVE" and
        /// SubspaceIteration gives "DIRECT". These strings therefore follow any change to the
        /// numerical_solver cases.
        /// </summary>
        public static string GetProString(this VelkaData.eigenvalue_method s)
        {
            switch (s)
            {
                case VelkaData.eigenvalue_method.Icg:
                    return VelkaData.numerical_solver.Iterative.GetProString();
                case VelkaData.eigenvalue_method.Lanczos:
                    return VelkaData.numerical_solver.Lanczos.GetProString();
                case VelkaData.eigenvalue_method.Polynom:
                    return VelkaData.numerical_solver.Polynome.GetProString();
                case VelkaData.eigenvalue_method.SubspaceIteration:
                    return VelkaData.numerical_solver.Direct.GetProString();
                default:
                    throw new Exception("Unknown eigen method type!!! " + Newtonsoft.Json.JsonConvert.SerializeObject(s));
            }
        }
        /// <summary>
        /// Returns the solver keywords for most methods, such as "DIRECT" for Newton and "POLYNOME"
        /// for TunedNewton. They are written as literals, so they do not follow changes to the
        /// solver mapping. Only DynamicRelaxation has its own keyword, "DYNRELAX".
        /// </summary>
        public static string GetString(this VelkaData.nonlinear_method s)
        {
            switch (s)
            {
                case VelkaData.nonlinear_method.Newton:
                    return "DIRECT";
                case VelkaData.nonlinear_method.Picard:
                    return "DIRECT, UNSYM";
                case VelkaData.nonlinear_method.NewtonPicard:
                    return "ITERATIVE";
                case VelkaData.nonlinear_method.ModifiedNewton:
                    return "LANCZOS";
                case VelkaData.nonlinear_method.TunedNewton:
                    return "POLYNOME";
                case VelkaData.nonlinear_method.DynamicRelaxation:
                    return "DYNRELAX";
                default:
                    throw new Exception("Unknown numerical solver type!!! " + Newtonsoft.Json.JsonConvert.SerializeObject(s));
            }
        }
        /// <summary>
        /// Diagonal and DiagonalAndTorsional both give "DIAG", so the string cannot be mapped back
        /// to a single member. Unit gives the text "1".
        /// </summary>
        public static string GetProString(this VelkaData.mass_matrix_type m)
        {
            switch (m)
            {
                case VelkaData.mass_matrix_type.Standard:
                    return "STANDARD";
                case VelkaData.mass_matrix_type.Diagonal:
                    return "DIAG";
                case VelkaData.mass_matrix_type.DiagonalAndTorsional:
                    return "DIAG";
                case VelkaData.mass_matrix_type.Full:
                    return "FULL";
                case VelkaData.mass_matrix_type.Unit:
                    return "1";
                case VelkaData.mass_matrix_type.Reduct:
                    return "REDUCT";
                default:
                    throw new Exception("Unknown mass matrix type!!! " + Newtonsoft.Json.JsonConvert.SerializeObject(m));
            }
        }
    }
}
