/*
 * Answers geometric and connectivity questions about the mesh, reading node coordinates from xyz0
 * (original) or xyz (current) and node ids from the element tables elem1d, elem2d and elem3d and
 * from the link dictionaries in elem0d. Node and element ids are 1-based, so id n is read from row
 * n-1. Macros from mto supply contiguous element ranges firstElem..lastElem, which the per-macro
 * helpers walk in order. GetTotalNodeElementConnections gathers node adjacency from every element
 * type and then either estimates the number of stored matrix entries or builds 1-based row and
 * column index arrays expanded by dof and passes them to the MKL object. The polygon area and
 * orientation helpers read only x and y of the current mesh.
 */
using static SolverM.FileLX.SolidLoad;
using static SolverM.FortranFunctions;
using SolverMc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SolverM {

    public partial class VelkaData {
        public partial class Mesh {
            /// <summary>
            /// Gets the total number of node-element connections.
            /// </summary>
            /// <returns>The total number of node-element connections.</returns>
            public long GetTotalNodeElementConnections(int dof, ref MKL mkl, bool useMKL = false) {
                // Without MKL this holds the estimated count of stored entries; with MKL it
                // becomes the last value of the 1-based row pointer, which is one more than the
                // number of stored entries.
                long linkedNodeCount = 0;
                // Defaults to symmetric, so without MKL only one direction of each node pair is
                // counted; with MKL the storage mode is read from the MKL object.
                bool sym = true;
                if (useMKL) {
                    sym = MKL.GetSym(ref mkl);
                }
                // ia[n] counts the neighbours stored for node n and is indexed directly by the
                // 1-based node id, hence the length count + 1.
                int[] ia = new int[xyz.count + 1];
                // ja[n] holds the distinct neighbour ids of node n; the HashSet makes a pair
                // shared by several elements count only once.
                List<HashSet<int>> ja = new List<HashSet<int>>(ia.Length);
                // Records one undirected node pair. A self pair, such as a triangle stored with a
                // repeated corner, is ignored. In symmetric mode the pair is kept only under the
                // smaller id, e.g. (7,3) goes into ja[3] and raises ia[3]; otherwise it is kept
                // under both ids.
                void AddNodes(int n1, int n2) {
                    if (n1 == n2) return;
                    if (sym) {
                        if (n1 < n2) {
                            if (ja[n1].Contains(n2)) return;
                            ia[n1]++;
                            ja[n1].Add(n2);
                        } else {
                            if (ja[n2].Contains(n1)) return;
                            ia[n2]++;
                            ja[n2].Add(n1);
                        }
                    } else {
                        if (!ja[n1].Contains(n2)) {
                            ia[n1]++;
                            ja[n1].Add(n2);
                        }
                        if (!ja[n2].Contains(n1)) {
                            ia[n2]++;
                            ja[n2].Add(n1);
                        }
                    }
                }

                // ja must be filled before any AddNodes call, because the local function indexes
                // ja[n] directly.
                for (int i = 0; i < ia.Length; i++) {
                    ja.Add(new HashSet<int>());
                }
                for (int i = 0; i < elem1d.count; i++) {
                    int n1 = elem1d.beam[i, 0];
                    int n2 = elem1d.beam[i, 1];
                    AddNodes(n1, n2);
                }
                for (int i = 0; i < elem2d.count; i++) {
                    // Pairs every two of the four corner slots, giving six pairs per element; a
                    // repeated corner only produces a self pair, which AddNodes drops.
                    for (int j = 0; j < 4; j++) {
                        for (int k = j + 1; k < 4; k++) {
                            int n1 = elem2d.plane[i, j];
                            int n2 = elem2d.plane[i, k];
                            AddNodes(n1, n2);
                        }
                    }
                }
                for (int i = 0; i < elem3d.count; i++) {
                    for (int j = 0; j < 8; j++) {
                        for (int k = j + 1; k < 8; k++) {
                            int n1 = elem3d.solid[i, j];
                            int n2 = elem3d.solid[i, k];
                            // A zero id marks an unused node slot in a solid, so pairs touching it
                            // are skipped.
                            if (n1 == 0 || n2 == 0) continue;
                            AddNodes(n1, n2);
                        }
                    }
                }
                // Each zero-dimensional link couples its from and to nodes like an element edge;
                // all four link dictionaries are treated alike.
                foreach (var item in elem0d.elements_0d_member) {
                    int n1 = item.Value.from;
                    int n2 = item.Value.to;
                    AddNodes(n1, n2);
                }
                foreach (var item in elem0d.elements_0d_solid) {
                    int n1 = item.Value.from;
                    int n2 = item.Value.to;
                    AddNodes(n1, n2);
                }
                foreach (var item in elem0d.elements_0d_solid_contactr) {
                    int n1 = item.Value.from;
                    int n2 = item.Value.to;
                    AddNodes(n1, n2);
                }
                foreach (var item in elem0d.elements_0d_surface) {
                    int n1 = item.Value.from;
                    int n2 = item.Value.to;
                    AddNodes(n1, n2);
                }
                if (useMKL) {
                    // Each node owns dof consecutive rows. Rows are counted at their 1-based
                    // index, so slot 0 receives no count before the shift below.
                    int[] ia_mkl = new int[dof * xyz.count + 1];
                    int[] ja_mkl;
                    // Each node contributes its diagonal block (upper triangle when symmetric)
                    // plus one full dof×dof block per stored neighbour. Example: dof = 2 and nodes
                    // 1 and 2 linked, symmetric: 3·2 + 4·1 = 10.
                    if (sym) {
                        // 4*4 -> 1 + 2 + 3 + 4 = 10 = 4 * 5 / 2
                        ja_mkl = new int[((dof * dof) + dof) / 2 * xyz.count + dof * dof * ia.Sum()];
                    } else {
                        ja_mkl = new int[dof * dof * xyz.count + dof * dof * ia.Sum()];
                    }
                    int ind = 0;
                    int i1 = 1;
                    int sta = 1;
                    int cnt = 1;
                    // Nodes are walked in id order, and node cnt fills rows (cnt-1)·dof+1 through
                    // cnt·dof.
                    for (cnt = 1; cnt < xyz.count + 1; cnt++) {
                        i1 = (cnt - 1) * dof;
                        // Sorting the neighbours keeps the column indices of each row ascending.
                        var ca = ja[cnt].ToList();
                        ca.Sort();
                        int j2 = 0;
                        for (int j = 0; j < dof; j++) {
                            i1++;
                            if (sym) {
                                // Symmetric rows start at their own diagonal column, so row j of
                                // the block gets dof-j diagonal entries. All stored neighbours
                                // have a larger id, so every one of them follows, with j2 reset to
                                // 0.
                                sta = i1;
                                for (int k = j; k < dof; k++) {
                                    ia_mkl[i1]++;
                                    ja_mkl[ind++] = sta++;
                                }
                                j2 = 0;
                            } else {
                                // diagonal blocks are fully filled
                                for (int j1 = 0; j1 < ca.Count; j1++) {
                                    // Non-symmetric rows take smaller-id neighbours first. The
                                    // loop leaves j2 at the index of the first neighbour with id
                                    // >= cnt, or at Count when there is none, and the tail loop
                                    // resumes from there.
                                    j2 = j1;
                                    if (ca[j1] >= cnt) {
                                        break;
                                    }
                                    j2++;
                                    sta = (ca[j1] - 1) * dof + 1;

                                    for (int k = 0; k < dof; k++) {
                                        ia_mkl[i1]++;
                                        ja_mkl[ind++] = sta++;
                                    }
                                }
                                // The full diagonal block sits between the lower and upper
                                // neighbours, which keeps the columns ascending.
                                sta = (cnt - 1) * dof + 1;
                                for (int k = 0; k < dof; k++) {
                                    ia_mkl[i1]++;
                                    ja_mkl[ind++] = sta++;
                                }

                            }

                            // Each remaining neighbour adds the column range (ca-1)·dof+1 ..
                            // ca·dof.
                            for (int j1 = j2; j1 < ca.Count; j1++) {
                                sta = (ca[j1] - 1) * dof + 1;

                                for (int k = 0; k < dof; k++) {
                                    ia_mkl[i1]++;
                                    ja_mkl[ind++] = sta++;
                                }
                            }

                        }
                    }
                    int pom1 = 1;
                    int pom2 = 0;
                    // Row r's count moves to slot r-1, so the following pass can turn the counts
                    // into 1-based row starts.
                    for (int i = 1; i < ia_mkl.Length; i++) {
                        ia_mkl[i - 1] = ia_mkl[i];
                    }
                    // Running sum starting at 1. In the two-node example the row counts 4, 3, 2
                    // and 1 give ia_mkl = 1, 5, 8, 10, 11.
                    for (int i = 0; i < ia_mkl.Length; i++) {
                        pom2 = ia_mkl[i];
                        ia_mkl[i] = pom1;
                        pom1 += pom2;
                    }
                    MKL.SetIndexes(ref mkl, ia_mkl, ja_mkl, ia_mkl.Length - 1, 1);
                    // In the example this is 11, one more than the 10 stored entries.
                    linkedNodeCount = ia_mkl[ia_mkl.Length - 1];
                } else {
                    // This is the same formula as the symmetric capacity above (10 in the
                    // example); sym is always true on this branch.
                    linkedNodeCount = dof * dof * ia.Sum() + ((dof * dof) + dof) / 2 * xyz.count;
                }
                return linkedNodeCount;
            }
            /// <summary>
            /// get node id a macros of mesh 1D from node1 to node2
            /// </summary>
            public bool GetNodesOn1dMacroBetweenNodes(int id, int node1, int node2, out List<int> nodes) {
                // Collects the nodes strictly between node1 and node2 along the macro's element
                // chain. Returns true only when an element ending at node2 is reached after the
                // start node has been found.
                bool flag = false;
                Mesh.Mto.Macro1d m = mto.GetMacro1d(id);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;
                // A nonzero first0dElem excludes the first element from the walk. If node1 is that
                // element's start, node1 moves to its end so the walk can begin on the next
                // element.
                if (m.first0dElem != 0) {
                    if (elem1d.beam[m.firstElem - 1, 0] == node1) {
                        node1 = elem1d.beam[m.firstElem - 1, 1];
                    }

                    firstElem++;
                    numOfElem--;
                }

                // The last element is dropped in the same way, and node2 is pulled back to its
                // start node when it matches.
                if (m.last0dElem != 0) {
                    if (elem1d.beam[m.lastElem - 1, 1] == node2) {
                        node2 = elem1d.beam[m.lastElem - 1, 0];
                    }

                    numOfElem--;
                }

                nodes = new List<int>();
                // Converts the 1-based element id to a row index.
                firstElem--;
                int elemCnt;
                bool startingSet = false;
                // Trace: elements (10,11), (11,12), (12,13) with node1 = 10 and node2 = 13.
                // Collection starts on the first element, adds 11 and 12, and stops at the third,
                // giving true and [11, 12]. If node2 is never reached, the result is false and all
                // collected nodes are kept.
                for (elemCnt = 0; elemCnt < numOfElem; elemCnt++) {
                    if (!startingSet && elem1d.beam[firstElem + elemCnt, 0] == node1) {
                        startingSet = true;
                    }

                    if (startingSet) {
                        if (elem1d.beam[firstElem + elemCnt, 1] == node2) {
                            flag = true;
                            break;
                        }
                        nodes.Add(elem1d.beam[firstElem + elemCnt, 1]);
                    }
                }

                return flag;
            }
            public double GetElem1dLenght(int i, bool useOrigMesh = true, double[] delta = null) {
                // i is a 1-based element id; row i-1 holds its start and end node.
                int nodeS1 = elem1d.beam[i - 1, 0];
                int nodeE1 = elem1d.beam[i - 1, 1];

                return CalcDistance(nodeS1, nodeE1, useOrigMesh, delta);
            }
            public double GetElem1dLenghtXYZ(int i, bool x, bool y, bool z, bool useOrigMesh = true, double[] delta = null) {
                int nodeS1 = elem1d.beam[i - 1, 0];
                int nodeE1 = elem1d.beam[i - 1, 1];

                return CalcDistanceXYZ(nodeS1, nodeE1, x, y, z, useOrigMesh, delta);
            }
            /// <summary>
            /// Uses all three coordinates whatever the dimension. delta is added to each component
            /// difference before squaring, so null means no offset.
            /// </summary>
            public double CalcDistance(int node1, int node2, bool useOrigMesh = true, double[] delta = null) {
                if (delta == null) delta = new double[3];
                //delta ma pripocitávat tu ecentritu
                //Napr -> Když v preprocesoru chci zadat makro od [2.0,0.5,0.0] do [-0.156, -4.5,-9.9]
                //zadám [-2.156,-5,-9.9] aby se přičetly ty ecentrcity.
                return useOrigMesh ?
                    Math.Sqrt(Math.Pow(xyz0.node[node2 - 1, 0] - xyz0.node[node1 - 1, 0] + delta[0], 2) + Math.Pow(xyz0.node[node2 - 1, 1] - xyz0.node[node1 - 1, 1] + delta[1], 2) + Math.Pow(xyz0.node[node2 - 1, 2] - xyz0.node[node1 - 1, 2] + delta[2], 2)) :
                    Math.Sqrt(Math.Pow(xyz.node[node2 - 1, 0] - xyz.node[node1 - 1, 0] + delta[0], 2) + Math.Pow(xyz.node[node2 - 1, 1] - xyz.node[node1 - 1, 1] + delta[1], 2) + Math.Pow(xyz.node[node2 - 1, 2] - xyz.node[node1 - 1, 2] + delta[2], 2));
            }
            /// <summary>
            /// Returns a new array on each call, so a caller may modify it without touching the
            /// mesh.
            /// </summary>
            public double[] GetNodeCoordinate(int node, bool useOrigMesh = true) {
                return useOrigMesh ? new double[] { xyz0.node[node - 1, 0], xyz0.node[node - 1, 1], xyz0.node[node - 1, 2] } : new double[] { xyz.node[node - 1, 0], xyz.node[node - 1, 1], xyz.node[node - 1, 2] };
            }
            /// <summary>
            /// The vector runs from node1 to node2 and has one component per mesh dimension.
            /// </summary>
            public double[] CalcVector(int node1_Id, int node2_Id, bool useOrigMesh = true) {
                int dym = (int)dimension;
                double[] vektor = new double[dym];
                if (useOrigMesh) for (int i = 0; i < dym; i++) vektor[i] = xyz0.node[node2_Id - 1, i] - xyz0.node[node1_Id - 1, i];
                else for (int i = 0; i < dym; i++) vektor[i] = xyz.node[node2_Id - 1, i] - xyz.node[node1_Id - 1, i];
                return vektor;
            }
            /// <summary>
            /// spocita vzdálenost uzlu 2 od bodu 1 v rovine souřadnic XYZ
            /// </summary>
            public double CalcDistanceXYZ(int node1_Id, int node2_Id, bool x, bool y, bool z, bool useOrigMesh = true, double[] delta = null) {
                // Only the enabled axes are summed. For example, nodes (0,0,0) and (3,4,12) with z
                // disabled give 5.
                double distance = 0;
                if (delta == null) delta = new double[3];
                if (useOrigMesh) {
                    if (x) distance += Math.Pow(xyz0.node[node2_Id - 1, 0] - xyz0.node[node1_Id - 1, 0] + delta[0], 2);
                    if (y) distance += Math.Pow(xyz0.node[node2_Id - 1, 1] - xyz0.node[node1_Id - 1, 1] + delta[1], 2);
                    if (z) distance += Math.Pow(xyz0.node[node2_Id - 1, 2] - xyz0.node[node1_Id - 1, 2] + delta[2], 2);
                } else {
                    if (x) distance += Math.Pow(xyz.node[node2_Id - 1, 0] - xyz.node[node1_Id - 1, 0] + delta[0], 2);
                    if (y) distance += Math.Pow(xyz.node[node2_Id - 1, 1] - xyz.node[node1_Id - 1, 1] + delta[1], 2);
                    if (z) distance += Math.Pow(xyz.node[node2_Id - 1, 2] - xyz.node[node1_Id - 1, 2] + delta[2], 2);
                }
                distance = Math.Sqrt(distance);
                return distance;
            }


            /// <summary>
            /// Indices 0 to 2 are read only for the axes that are enabled.
            /// </summary>
            public static double CalcDistanceTwoPoints(double[] point_1, double[] point_2, bool x = true, bool y = true, bool z = true) {
                double distance = 0;
                if (x) distance += Math.Pow(point_2[0] - point_1[0], 2);
                if (y) distance += Math.Pow(point_2[1] - point_1[1], 2);
                if (z) distance += Math.Pow(point_2[2] - point_1[2], 2);
                distance = Math.Sqrt(distance);
                return distance;
            }
            /// <summary>
            /// pole délek jednotlivých 1D elementů v makru ve zvolených osách
            /// </summary>
            public double[] GetMacro1dLenghtsXYZ(int i, bool x, bool y, bool z, bool useOrigMesh = true, bool lenght_with_ecc = false, bool lenght_with_hinges_ecc = false, FileTR tr = null) {
                // Gives one entry per element of the macro, in range order, with hinge elements
                // kept in place.
                Mesh.Mto.Macro1d m = mto.GetMacro1d(i);
                int numOfElem = m.lastElem - m.firstElem + 1;
                double[] lenghts = new double[numOfElem];

                for (int j = 0; j < numOfElem; j++) {
                    double[] delta = null;
                    // The offset is applied only when both end eccentricities exist; the vector
                    // from e1 to e2 is added to the element span.
                    if (lenght_with_ecc && tr != null) {
                        var (e1, e2) = tr.GetEccOf1dElement(m.firstElem + j);
                        if (e1 != null && e2 != null) {
                            delta = SolverMc.Functions.CreateVectorAB(e1, e2);
                        }
                    }
                    lenghts[j] = GetElem1dLenghtXYZ(m.firstElem + j, x, y, z, useOrigMesh, delta);
                }
                // Elements flagged by first0dElem or last0dElem keep their slot but get length 0,
                // unless lenght_with_hinges_ecc is set.
                if (!lenght_with_hinges_ecc) {
                    if (m.first0dElem != 0) {
                        lenghts[0] = 0;
                    }

                    if (m.last0dElem != 0) {
                        lenghts[numOfElem - 1] = 0;
                    }
                }
                return lenghts;
            }
            /// <summary>
            /// vrátí dva indexy uzlů na na elementu typu 1D
            /// </summary>
            public (int, int) GetElem1dNodes(int i) {
                return (elem1d.beam[i - 1, 0], elem1d.beam[i - 1, 1]);
            }

            /// <summary>
            /// metoda sestaví pole uzlů v makru v pořadí od prvního uzlu k poslednímu
            /// </summary>
            /// <param name="i">index makra</param>
            public int[] GetMacro1dNodes(int i, bool withoutHinges = false) {
                Mesh.Mto.Macro1d m = mto.GetMacro1d(i);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;
                // Drops the end elements flagged by first0dElem and last0dElem.
                if (withoutHinges) {
                    if (m.first0dElem != 0) {
                        firstElem++;
                        numOfElem--;
                    }

                    if (m.last0dElem != 0) {
                        numOfElem--;
                    }
                }

                // n elements give n+1 nodes: the start of the first element, then the end of each.
                // This requires every element to start where the previous one ends, e.g. (5,6),
                // (6,7) gives [5, 6, 7].
                int[] nodes = new int[numOfElem + 1];
                firstElem--;
                nodes[0] = elem1d.beam[firstElem, 0];
                for (int j = 0; j < numOfElem; j++) {
                    nodes[j + 1] = elem1d.beam[firstElem + j, 1];
                }

                return nodes;
            }
            /// <summary>
            /// Vrátí List, kde z makra vybere nody pro každý element ve smyslu stěnových prvků 
            /// </summary>
            public List<int> GetMacro2dNodes_List(int i) { 
                // The list order follows HashSet enumeration, not mesh order.
                HashSet<int> set = GetMacro2dNodes(i);
                List<int> list = set.ToList();
                return list;
            }
            /// <summary>
            /// Vrátí Hashset, kde z makra vybere nody pro každý element ve smyslu stěnových prvků 
            /// </summary>
            public HashSet<int> GetMacro2dNodes(int i) {
                Mesh.Mto.Macro2d m = mto.GetMacro2d(i);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;
                // Each element contributes four slots; shared nodes and repeated corners collapse
                // into one entry.
                HashSet<int> nodes = new HashSet<int>(4 * numOfElem);
                firstElem--;
                for (int j = 0; j < numOfElem; j++) {
                    nodes.Add(elem2d.plane[firstElem + j, 0]);
                    nodes.Add(elem2d.plane[firstElem + j, 1]);
                    nodes.Add(elem2d.plane[firstElem + j, 2]);
                    nodes.Add(elem2d.plane[firstElem + j, 3]);
                }
                return nodes;
            }
            /// <summary>
            /// metoda vrací list uzlů na daném 2d elementu
            /// </summary>
            public List<int> GetElement2dNodes(int elem_id) { 
                return elem2d.GetNodes(elem_id);
            }
            /// <summary>
            /// metoda vrací jaká je max vzdálenost uzlů v 2d prvku
            /// </summary>
            public double GetElement2dMaxDist(int elem_id) {
                // Always measured on the original mesh.
                List<int> nodeIDs = elem2d.GetNodes(elem_id);
                double maxLenght = 0;
                for (int i = 0; i < nodeIDs.Count; i++) {
                    // Starting j at i includes each node paired with itself at distance 0, which
                    // cannot raise the maximum. The result is the longest node-to-node span, such
                    // as a quad diagonal.
                    for (int j = i; j < nodeIDs.Count; j++) {
                        double dist = CalcDistance(nodeIDs[i], nodeIDs[j], true);
                        if (dist > maxLenght) maxLenght = dist;
                    }
                }
                return maxLenght;
            }
            /// <summary>
            /// metoda vrací index makra z jakého je element 2d prvku
            /// </summary>
            public int GetMacro2dByElement(int elem_id) {
                // Linear scan over the macros; returns 0 when no macro range contains the element.
                int retInt = 0;
                foreach (var item in mto.macro2d) {
                    if (item.Value.firstElem <= elem_id && elem_id <= item.Value.lastElem) {
                        retInt = item.Value.macro;
                        break;
                    }
                }
                return retInt;
            }

            public List<int> GetMacro2dElementsContainingNodes(int macroID, HashSet<int> nodes) {
                Mesh.Mto.Macro2d m = mto.GetMacro2d(macroID);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;
                List<int> eIDS = new List<int>();
                for (int i = 0; i < numOfElem; i++) {
                    // An element is kept when at least one of its nodes is in the set.
                    if (elem2d.GetNodes(firstElem + i).FindIndex(x => nodes.Contains(x)) > -1) { 
                        eIDS.Add(firstElem + i);
                    }
                }

                return eIDS;
            }

            public List<int> GetMacro3dElementsContainingNodes(int macroID, HashSet<int> nodes) {
                Mesh.Mto.Macro3d m = mto.GetMacro3d(macroID);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;
                List<int> eIDS = new List<int>();
                for (int i = 0; i < numOfElem; i++) {
                    if (elem3d.GetNodes(firstElem + i).FindIndex(x => nodes.Contains(x)) > -1) {
                        eIDS.Add(firstElem + i);
                    }
                }

                return eIDS;
            }

            public List<int> GetMacro1dElementsContainingNodes(int macroID, HashSet<int> nodes) {
                Mesh.Mto.Macro1d m = mto.GetMacro1d(macroID);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;
                List<int> eIDS = new List<int>();
                for (int i = 0; i < numOfElem; i++) {
                    int elemID = firstElem + i;
                    // The 1-based element id is read from row elemID-1.
                    if (nodes.Contains(elem1d.beam[elemID-1,0]) || nodes.Contains(elem1d.beam[elemID - 1, 1])) { 
                        eIDS.Add(elemID);
                    }
                }

                return eIDS;
            }
            /// <summary>
            /// Vrátí list všech uzlů v makru 3d
            /// </summary>
            public List<int> GetMacro3dNodes(int i) {
                Mesh.Mto.Macro3d m = mto.GetMacro3d(i);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;
                // Collects all eight slots of each solid; duplicates collapse in the set.
                HashSet<int> nodes = new HashSet<int>(8 * numOfElem);
                firstElem--;
                for (int j = 0; j < numOfElem; j++) {
                    nodes.Add(elem3d.solid[firstElem + j, 0]);
                    nodes.Add(elem3d.solid[firstElem + j, 1]);
                    nodes.Add(elem3d.solid[firstElem + j, 2]);
                    nodes.Add(elem3d.solid[firstElem + j, 3]);
                    nodes.Add(elem3d.solid[firstElem + j, 4]);
                    nodes.Add(elem3d.solid[firstElem + j, 5]);
                    nodes.Add(elem3d.solid[firstElem + j, 6]);
                    nodes.Add(elem3d.solid[firstElem + j, 7]);
                }
                return nodes.ToList();
            }
            /// <summary>
            /// vraci list nodu na elementu 3D
            /// </summary>
            public List<int> GetElement3dNodes(int elem_id) {
                // Returns all eight slots as stored, repeats included.
                return new List<int>(8) { elem3d.solid[elem_id - 1, 0], elem3d.solid[elem_id - 1, 1], elem3d.solid[elem_id - 1, 2], elem3d.solid[elem_id - 1, 3], elem3d.solid[elem_id - 1, 4], elem3d.solid[elem_id - 1, 5], elem3d.solid[elem_id - 1, 6], elem3d.solid[elem_id - 1, 7] };
            }
            /// <summary>
            /// metoda sestavena pole délek jednotlivých 1D elementů v makru
            /// </summary>
            public double[] GetMacro1dLenghts(int i, bool useOrigMesh = true, bool withoutHinges = false, bool lenght_with_ecc = false, bool lenght_with_hinges_ecc = false, FileTR tr = null) {

                Mesh.Mto.Macro1d m = mto.GetMacro1d(i);
                int firstElem = m.firstElem;
                int numOfElem = m.lastElem - firstElem + 1;

                // Unlike the per-axis variant, withoutHinges removes the hinge elements, so the
                // returned array is shorter.
                if (withoutHinges) {
                    if (m.first0dElem != 0) {
                        firstElem++;
                        numOfElem--;
                    }

                    if (m.last0dElem != 0) {
                        numOfElem--;
                    }
                }

                double[] lenghts = new double[numOfElem];
                for (int j = 0; j < numOfElem; j++) {
                    double[] delta = null;
                    if (lenght_with_ecc && tr != null) {
                        (double[] e1, double[] e2) = tr.GetEccOf1dElement(firstElem + j);
                        // One missing eccentricity is taken as a zero vector, so an eccentricity
                        // at a single end still changes the length.
                        if (e1 != null || e2 != null) {
                            e1 = e1 != null ? e1 : new double[3];
                            e2 = e2 != null ? e2 : new double[3];
                            delta = SolverMc.Functions.CreateVectorAB(e1, e2);
                        }
                    }
                    lenghts[j] = GetElem1dLenght(firstElem + j, useOrigMesh, delta);
                }
                // Hinge lengths are zeroed only when the hinge elements are still in the array.
                if (!withoutHinges && !lenght_with_hinges_ecc) {
                    if (m.first0dElem != 0) {
                        lenghts[0] = 0;
                    }

                    if (m.last0dElem != 0) {
                        lenghts[numOfElem - 1] = 0;
                    }
                }
                return lenghts;
            }

            /// <summary>
            /// Uses the original mesh. First() throws on an empty list, and every other case
            /// returns true.
            /// </summary>
            public bool TryGetCoordinateMinMaxNodes(List<int> nodes_id, out double[] coordinate_min, out double[] coordinate_max) {
                // Two separate calls yield two distinct arrays, so updating the minimum never
                // alters the maximum.
                coordinate_min = GetNodeCoordinate(nodes_id.First(), true);
                coordinate_max = GetNodeCoordinate(nodes_id.First(), true);
                foreach (int id in nodes_id) {
                    double[] coPoint = GetNodeCoordinate(id, true);
                    for (int i = 0; i < coPoint.Length; i++) {
                        // Both bounds start at the first node, so a value can raise at most one of
                        // them; else-if is enough.
                        if (coPoint[i] <= coordinate_min[i]) {
                            coordinate_min[i] = coPoint[i];
                        } else if (coPoint[i] >= coordinate_max[i]) {
                            coordinate_max[i] = coPoint[i];
                        }
                    }
                }
                return true;
            }
            /// <summary>
            /// Metoda spočítá odhad kolik pamatí bude potřeba na SOE
            /// </summary>
            public long GetSOERequiredRam() { 
                // Returns an estimate built from per-node counts and an element-based nonzero
                // tally; it returns 0 when there is no node array.
                long res = 0;
                if (xyz != null) {
                    int SolutionMatrixNonzeros = 0;
                    // Indexed by node id. The first loop adds one per node, so the nodes
                    // contribute count to the sum.
                    int[] SatisfiedDegrees = new int[xyz.count + 1];

                    for (int tt = 0; tt < xyz.count; tt++) {
                        SatisfiedDegrees[tt]++;
                    }
                    // Each element raises the count of each of its nodes and adds to the nonzero
                    // tally.
                    if (elem1d != null) {
                        for (int tt = 0; tt < elem1d.count; tt++) {
                            SatisfiedDegrees[elem1d.beam[tt, 0]]++;
                            SatisfiedDegrees[elem1d.beam[tt, 1]]++;
                            SolutionMatrixNonzeros += 1;
                        }
                    }
                    if (elem2d != null) {
                        for (int tt = 0; tt < elem2d.count; tt++) {
                            SatisfiedDegrees[elem2d.plane[tt, 0]]++;
                            SatisfiedDegrees[elem2d.plane[tt, 1]]++;
                            SatisfiedDegrees[elem2d.plane[tt, 2]]++;
                            SolutionMatrixNonzeros += 3;
                            // A fourth slot equal to the third marks a triangle; only a distinct
                            // fourth node adds its count and 4 more nonzeros.
                            if (elem2d.plane[tt, 2] != elem2d.plane[tt, 3]) {
                                SatisfiedDegrees[elem2d.plane[tt, 3]]++;
                                SolutionMatrixNonzeros += 4;
                            }
                        }
                    }
                    if (elem3d != null) {
                        for (int tt = 0; tt < elem3d.count; tt++) {
                            // Slots are walked until one equals the previous slot (or the first
                            // slot is 0), or until eight slots are done. The k-th distinct node
                            // adds k, so a full eight-node solid adds 1+2+…+8 = 36.
                            int ni = 0;
                            int nod = 0;
                            while (true) {
                                if (ni == elem3d.solid[tt, nod]) break;
                                ni = elem3d.solid[tt, nod];
                                SatisfiedDegrees[ni]++;
                                SolutionMatrixNonzeros += nod + 1;
                                nod++;
                                if (nod >= 8) break;
                            }
                        }
                    }
                    // Links only raise node counts; they add nothing to the nonzero tally.
                    if (elem0d != null) {
                        foreach (var item in elem0d.elements_0d_member) {
                            SatisfiedDegrees[item.Value.from]++;
                            SatisfiedDegrees[item.Value.to]++;
                        }
                        foreach (var item in elem0d.elements_0d_surface) {
                            SatisfiedDegrees[item.Value.from]++;
                            SatisfiedDegrees[item.Value.to]++;
                        }
                        foreach (var item in elem0d.elements_0d_solid) {
                            SatisfiedDegrees[item.Value.from]++;
                            SatisfiedDegrees[item.Value.to]++;
                        }
                        foreach (var item in elem0d.elements_0d_solid_contactr) {
                            SatisfiedDegrees[item.Value.from]++;
                            SatisfiedDegrees[item.Value.to]++;
                        }
                    }
                    // Example: a single beam between two nodes gives counts 1+1 base plus 1+1, so
                    // 4, plus 1 nonzero, which is 5; times 80 that is 400.
                    res = SatisfiedDegrees.Sum() + SolutionMatrixNonzeros;
                    res *= 2 * 4 * 10;
                }

                return res;
            }

            /// <summary>
            /// Metoda vypočte těžiště a objem prostorového prvku
            /// </summary>
            public bool TryGetElem3dCenterAndVolume(int elem_id, out double[] Tez, out double Objem, bool useOrigMesh = true) {
                // Delegates the centre and volume computation to SolidLoadBase, passing this mesh.
                return SolidLoadBase.TryGetObjematezisteTelesa(elem_id, this, out Tez, out Objem, useOrigMesh);
            }

            /// <summary>
            /// The sum (x2-x1)(y2+y1) is positive for a clockwise loop in the x-y plane with y
            /// pointing up.
            /// </summary>
            public static bool IsClockwiseInPlane(VelkaData.Mesh mesh, List<int> linesIds) {
                double areaSigned = OrientedAreaFromPolygon(mesh, linesIds);
                return areaSigned > 0;
            }
            public static bool IsClockwiseInPlaneByNodes(VelkaData.Mesh mesh, List<int> nodesIds) {
                double areaSigned = OrientedAreaFromPolygonNodes(mesh, nodesIds);
                return areaSigned > 0;
            }
            /// <summary>
            /// Metoda vypočte plochu 2D prvku v rovině
            /// </summary>
            public static double AreaFromPolygon(VelkaData.Mesh mesh, List<int> linesIds) {
                double areaSigned = OrientedAreaFromPolygon(mesh, linesIds);
                double area = Math.Abs(areaSigned);
                return area;
            }
            /// <summary>
            /// Metoda vypočte plochu elementu ve 2D v rovině pokud se jedná o plochu 3D není vysledek správný
            /// </summary>
            public static double OrientedAreaFromPolygon(VelkaData.Mesh mesh, List<int> linesIds) {
                // Reads only x and y of the current mesh. The sign is the opposite of the usual
                // counterclockwise-positive shoelace area.
                double areaSigned = 0;
                int start = 0, end;
                //Napr: pokud vstupuje prvek se souradnicemi 0 10 10 0 0 10 0 0 bude areaSigned pro nody 1-2, 2-3 a 3-1 tyto hodnoty: 
                //areaSigned += (X2 - X1) * (Y2 + Y1) => areaSigned += (10 - 0) * (10 + 0) = 100  || areaSigned = 100
                //areaSigned += (0 - 10) * (0 + 10) = -100 || areaSigned = 0
                //areaSigned += (0 - 0)* (0 + 0) = 0 || areaSigned = 0
                //areaSigned = abs(areaSigned /2); => 0.

                for (int i = 0; i < linesIds.Count; i++) {
                    // After the first line, each line is reversed when its first node does not
                    // match the previous line's end, so the edges chain head to tail. The first
                    // line is used as stored.
                    List<int> nodeIdsEdge = mesh.lin.GetNodesOnLine(linesIds[i]);
                    if (i != 0 && start != nodeIdsEdge[0]) {
                        nodeIdsEdge.Reverse();
                    }
                    end = nodeIdsEdge.Last();

                    for (int j = 0; j < nodeIdsEdge.Count - 1; j++) {
                        int nodeId1 = nodeIdsEdge[j] - 1;
                        int nodeId2 = nodeIdsEdge[j + 1] - 1;
                        //https://stackoverflow.com/questions/1165647/how-to-determine-if-a-list-of-polygon-points-are-in-clockwise-order options 3/4
                        areaSigned += (mesh.xyz.node[nodeId2, 0] - mesh.xyz.node[nodeId1, 0]) * (mesh.xyz.node[nodeId2, 1] + mesh.xyz.node[nodeId1, 1]);
                    }
                    start = end;
                }
                // Halving the sum gives the enclosed area with its orientation sign.
                areaSigned *= 0.5;
                return areaSigned;
            }
            /// <summary>
            /// Metoda vypočte plochu elementu ve 2D v rovině pokud se jedná o plochu 3D není vysledek správný
            /// </summary>
            public static double OrientedAreaFromPolygonNodes(VelkaData.Mesh mesh, List<int> nodesIds) {
                // No closing edge is added from the last node to the first, so the list must
                // repeat its first node at the end. Example: square (0,0), (10,0), (10,10),
                // (0,10), (0,0) sums to -200, giving -100, which is counterclockwise.
                double areaSigned = 0;
                int n = nodesIds.Count;
                int nodeId1, nodeId2;

                for (int j = 0; j < n - 1; j++) {
                    nodeId1 = nodesIds[j] - 1;
                    nodeId2 = nodesIds[j + 1] - 1;
                    areaSigned += (mesh.xyz.node[nodeId2, 0] - mesh.xyz.node[nodeId1, 0]) * (mesh.xyz.node[nodeId2, 1] + mesh.xyz.node[nodeId1, 1]);
                }
                areaSigned *= 0.5;
                return areaSigned;
            }
        }
    }
}
