using static SolverM.FileLX.SolidLoad;
using SolverMc;
using SolverMi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM {

    public partial class VelkaData {
        public partial class Mesh {
            /// <summary>
            /// najde element 1D prvku v makru na kterém je navázán konkrétní uzel
            /// Pokud uzel nenajde vrací -1
            /// Node - uzel na transformační matici
            /// macro - macro 1d-mesh elementu
            /// selfNode - vráací true pokud mezi otestovanými uzly našel uzel shodný s uzlem na transformační matici
            /// </summary>
            public int FindElemForNodeInMacro1D(FileTR fileTr, int node, int marco, out bool selfNode, out double[] xyz_p, bool useOrigMesh = true) {
                // Returns -1 when no element of the macro accepts the node; selfNode stays false
                // unless the node is itself an element node.
                int eId = -1;
                selfNode = false;
                double distanceMin = double.PositiveInfinity;
                // Slot 0 of nodeIds and the first dimension values of nodeCoord always describe
                // the tested node; each element's nodes are appended after them as local ids 1..n.
                List<int> nodeIds = new List<int>(3) { 0 };
                List<double> nodeCoord = new List<double>(3 * (int)dimension);
                nodeCoord.AddRange(useOrigMesh ? xyz0.GetNodeXYZ(node) : xyz.GetNodeXYZ(node));
                xyz_p = null;
                Mto.Macro1d macro0 = mto.GetMacro1d(marco);
                // Elements of a macro are numbered consecutively from firstElem to lastElem
                // inclusive, e.g. 5..9 gives 5 elements.
                int pocPrv = macro0.lastElem - macro0.firstElem + 1;
                for (int j = 0; j < pocPrv; j++) {
                    // Trims back to the tested node alone, so the previous element's nodes do not
                    // leak into this element's test.
                    nodeIds = nodeIds.GetRange(0, 1);
                    nodeCoord = nodeCoord.GetRange(0, (int)dimension);
                    int pocElm = macro0.firstElem + j;
                    List<int> nodes = elem1d.GetNodes(pocElm);
                    // A node that belongs to the element wins at once and stops the search,
                    // whatever distances were found before.
                    if (nodes.Contains(node)) {
                        // uzel je přímo uzlem elementu
                        eId = pocElm;
                        selfNode = true;
                        break;
                    }
                    for (int i = 0; i < nodes.Count; i++) {
                        nodeIds.Add(i + 1);
                        nodeCoord.AddRange(useOrigMesh ? xyz0.GetNodeXYZ(nodes[i]) : xyz.GetNodeXYZ(nodes[i]));
                    }
                    double[] TrMat = fileTr.GetTrMatrixOf1dElement(pocElm);
                    // Mode 0 is passed for beams. Among elements that accept the node, the one
                    // with the smallest absolute distance is kept, and hits reported as self are
                    // ignored.
                    if (SolverMc.Functions.NodeIn(nodeIds, nodeCoord, 0, TrMat, out double[] pom, out double dist, out bool self) && Math.Abs(dist) < distanceMin && !self) {
                        eId = pocElm;
                        distanceMin = Math.Abs(dist);
                        xyz_p = pom;
                    }
                }
                return eId;
            }
            /// <summary>
            /// najde element 2D prvku v makru na kterém je navázán konkrétní uzel
            /// Pokud uzel nenajde vrací -1
            /// Node - uzel na transformační matici
            /// macro - macro 2d-mesh elemementu
            /// selfNode - vráací true pokud mezi otestovanými uzly našel uzel shodný s uzlem na transformační matici
            /// </summary>
            public int FindElemForNodeInMacro2D(FileTR fileTr, int node, int marco, out bool selfNode, bool useOrigMesh = true, bool useEdges = false) {
                // Returns -1 when no element of the macro accepts the node; selfNode is true only
                // when the node is one of the element's own nodes.
                int eId = -1;
                selfNode = false;
                double distanceMin = double.PositiveInfinity;
                // Slot 0 holds the tested node and up to four shell nodes follow, hence the
                // capacity of 5.
                List<int> nodeIds = new List<int>(5) { 0 };
                List<double> nodeCoord = new List<double>(5 * (int)dimension);
                nodeCoord.AddRange(useOrigMesh ? xyz0.GetNodeXYZ(node) : xyz.GetNodeXYZ(node));
                Mto.Macro2d macro0 = mto.GetMacro2d(marco);
                int pocPrv = macro0.lastElem - macro0.firstElem + 1;
                for (int j = 0; j < pocPrv; j++) {
                    // Trims back to the tested node alone before this element's nodes are
                    // appended.
                    nodeIds = nodeIds.GetRange(0, 1);
                    nodeCoord = nodeCoord.GetRange(0, (int)dimension);
                    int pocElm = macro0.firstElem + j;
                    List<int> nodes = elem2d.GetNodes(pocElm);
                    if (nodes.Contains(node)) {
                        // uzel je přímo uzlem elementu
                        eId = pocElm;
                        selfNode = true;
                        break;
                    }
                    for (int i = 0; i < nodes.Count; i++) {
                        nodeIds.Add(i + 1);
                        nodeCoord.AddRange(useOrigMesh ? xyz0.GetNodeXYZ(nodes[i]) : xyz.GetNodeXYZ(nodes[i]));
                    }
                    double[] TrMat = fileTr.GetTrMatrixOf2dElement(pocElm);
                    // Mode 3 is passed for shell elements. The closest accepting element by
                    // absolute distance is kept.
                    if (SolverMc.Functions.NodeIn(nodeIds, nodeCoord, 3, TrMat, out double[] pom, out double dist, out bool self)) {
                        if (Math.Abs(dist) < distanceMin) {
                            // With useEdges, hits reported as self are also accepted; without it
                            // they are skipped, as in the 1D search.
                            if (useEdges) {
                                eId = pocElm;
                                distanceMin = Math.Abs(dist);
                            } else if (!useEdges && !self) {
                                eId = pocElm;
                                distanceMin = Math.Abs(dist);
                            }

                        }
                    }
                }
                return eId;
            }
            /// <summary>
            /// najde element 3D prvku v makru na kterém je navázán konkrétní uzel
            /// Pokud uzel nenajde vrací -1
            /// Node - uzel
            /// macro - macro 3d-mesh elementu
            /// selfNode - vráací true pokud je uzel shodný s uzlem elementu
            /// </summary>
            public int FindElemForNodeInMacro3D(int node, int marco, out bool selfNode, bool useOrigMesh = true) {
                // Unlike the 1D and 2D searches, there is no distance comparison here: the first
                // element of the macro that contains the node is returned.
                int eId = -1;
                selfNode = false;
                foreach (int eID in mto.GetMacro3d(marco).GetElements()) {
                    if (NodeInElem3D(node, eID, out bool selfNode2, useOrigMesh)) {
                        selfNode = selfNode2;
                        eId = eID;
                        break;
                    }
                }
                return eId;
            }
        }
    }
}
