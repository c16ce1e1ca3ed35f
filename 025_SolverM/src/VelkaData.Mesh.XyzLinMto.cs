/*
 * Reads and queries the side files of a mesh: binary node coordinates (.XYZ), text line
 * definitions (.LIN), text macro-to-element tables (.MTO) and binary two-node 1D element
 * connectivity (.E1D), plus the PROG entry of a .GEO text file that selects 2D or 3D. Once it has
 * a path, each loader returns an empty object (null for Lin, three for ReadDimension) when the
 * file is absent or has zero length. Each loader rethrows any read or parse exception with the
 * file path added. The dimension from ReadDimension has to be passed into LoadXyz, because it sets
 * the record width used to split the binary coordinate stream. NodeInElem3D combines the mesh's
 * coordinate and element lookups to test whether a node lies inside a 3D element by splitting the
 * element into tetrahedra. A node id of 0 ends an element's node list and marks a gap in a line's
 * node list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolverMc;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Mesh 
        {
            /// <summary>
            /// Decides whether a mesh node lies inside 3D element elem. A node that is one of the
            /// element's own nodes returns true with selfNode set. Any other node must first pass
            /// an axis-aligned bounding-box test and then fall inside one of the tetrahedra the
            /// element is split into. Both the node and the element corners take their coordinates
            /// from GetNodeCoordinate, so useOrigMesh picks the coordinate set for both.
            /// </summary>
            public bool NodeInElem3D(int node, int elem, out bool selfNode, bool useOrigMesh = true)
            {
                bool isIn = false;
                selfNode = false;

                double[] nodeCoor = GetNodeCoordinate(node, useOrigMesh);
                List<int> elemNodes = GetElement3dNodes(elem);
                // Membership is checked before any geometry, so a corner node is reported as
                // inside without any floating-point test.
                isIn = elemNodes.Contains(node);

                if (isIn)
                {
                    selfNode = true;
                    return isIn;
                }

                // Corners are collected in element node order, and the tetrahedron index tables
                // below refer to positions in this list, so that order must be kept.
                List<double[]> coorsInElem = new List<double[]>(8); // 8 posible

                // coor1 and coor2 start at opposite extremes, so the first corner sets both the
                // minimum and the maximum of the box.
                double[] coor1 = new double[] { double.MaxValue, double.MaxValue, double.MaxValue };
                double[] coor2 = new double[] { double.MinValue, double.MinValue, double.MinValue };
                int n = elemNodes.Count;
                for (int i = 0; i < n; i++)
                {
                    // A node id of 0 ends the element's node list and n is cut to the real corner
                    // count, which later picks the tetrahedron split. For example, 8 slots holding
                    // 6 ids and two zeros give n = 6.
                    if (elemNodes[i] == 0)
                    {
                        n = i;
                        break;
                    }
                    double[] c = GetNodeCoordinate(elemNodes[i], useOrigMesh);
                    for (int j = 0; j < 3; j++)
                    {
                        if (coor1[j] > c[j])
                        {
                            coor1[j] = c[j];
                        }

                        if (coor2[j] < c[j])
                        {
                            coor2[j] = c[j];
                        }
                    }
                    coorsInElem.Add(c);
                }

                // Bounding-box rejection: a coordinate outside the corners' min..max on any axis
                // means the node cannot be inside, and isIn is still false here. A point exactly
                // on the box boundary goes on to the tetrahedron tests.
                for (int i = 0; i < nodeCoor.Length; i++)
                {
                    if ((coor1[i] > nodeCoor[i]) || (coor2[i] < nodeCoor[i]))
                    {
                        return isIn;
                    }
                }

                // Each entry lists four positions in coorsInElem forming one tetrahedron: 4
                // corners give one tetrahedron, 5 give two, 6 give three and 8 give five. Any
                // other corner count leaves the list empty, so such elements return false after
                // the box test.
                List<int[]> tetrahedrons = new List<int[]>(6);
                switch (n)
                {
                    case 4:
                        {
                            tetrahedrons.Add(new int[4] { 0, 1, 2, 3 });

                            break;
                        }
                    case 5:
                        {
                            tetrahedrons.Add(new int[4] { 0, 1, 2, 4 });
                            tetrahedrons.Add(new int[4] { 0, 2, 3, 4 });
                            break;
                        }
                    case 6:
                        {
                            tetrahedrons.Add(new int[4] { 0, 1, 2, 3 });
                            tetrahedrons.Add(new int[4] { 1, 2, 3, 4 });
                            tetrahedrons.Add(new int[4] { 2, 3, 4, 5 });
                            break;
                        }
                    case 8:
                        {
                            tetrahedrons.Add(new int[4] { 1, 3, 4, 6 });
                            tetrahedrons.Add(new int[4] { 0, 1, 3, 4 });
                            tetrahedrons.Add(new int[4] { 1, 2, 3, 6 });
                            tetrahedrons.Add(new int[4] { 3, 4, 6, 7 });
                            tetrahedrons.Add(new int[4] { 1, 4, 5, 6 });
                            break;
                        }
                    default:
                        break;
                }
                // coorTet is reused for every tetrahedron, with rows as corners and columns as x,
                // y, z. The loop stops at the first tetrahedron that contains the point.
                double[,] coorTet = new double[4, 3];
                for (int i = 0; i < tetrahedrons.Count; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        coorTet[j, 0] = coorsInElem[(tetrahedrons[i])[j]][0];
                        coorTet[j, 1] = coorsInElem[(tetrahedrons[i])[j]][1];
                        coorTet[j, 2] = coorsInElem[(tetrahedrons[i])[j]][2];
                    }
                    isIn = pointInsideTetrahedron(coorTet, nodeCoor);
                    if (isIn) { break; }
                }

                return isIn;

                #region pointInsideTetrahedronLocal
                // Local test of a point against one tetrahedron. Each of a to d is Det3x3 of the
                // offset vectors from the point to three corners, leaving out corners 1, 2, 3 and
                // 4 in turn. The point counts as inside when a and c are both non-negative and b
                // and d both non-positive, or the reverse, each within eps. A value of zero meets
                // both sign conditions, so a point on a face is accepted.
                bool pointInsideTetrahedron(double[,] coorTet, double[] nodeCoor)
                {
                    // eps only admits values within 1e-17 of zero, so the check is in effect a
                    // strict sign comparison whose ties are exact zeros.
                    double eps = 1e-17;


                    double[] v1 = new double[] { coorTet[0, 0] - nodeCoor[0], coorTet[0, 1] - nodeCoor[1], coorTet[0, 2] - nodeCoor[2] };
                    double[] v2 = new double[] { coorTet[1, 0] - nodeCoor[0], coorTet[1, 1] - nodeCoor[1], coorTet[1, 2] - nodeCoor[2] };
                    double[] v3 = new double[] { coorTet[2, 0] - nodeCoor[0], coorTet[2, 1] - nodeCoor[1], coorTet[2, 2] - nodeCoor[2] };
                    double[] v4 = new double[] { coorTet[3, 0] - nodeCoor[0], coorTet[3, 1] - nodeCoor[1], coorTet[3, 2] - nodeCoor[2] };

                    double a = SolverMc.Functions.Det3x3(v2, v3, v4);
                    double b = SolverMc.Functions.Det3x3(v1, v3, v4);
                    double c = SolverMc.Functions.Det3x3(v1, v2, v4);
                    double d = SolverMc.Functions.Det3x3(v1, v2, v3);

                    bool condition1 = ((a >= -eps) && (b <= eps) && (c >= -eps) && (d <= eps));
                    bool condition2 = ((a <= eps) && (b >= -eps) && (c <= eps) && (d >= -eps));

                    return condition1 || condition2;
                }
                #endregion
            }

            /// <summary>
            /// Reads the analysis dimension from the .GEO text file. The first line whose first
            /// token is PROG and whose second token parses as an integer decides it through
            /// ConvertToDimension. A missing file, a zero-length file that Mlink.IsSymbolic does
            /// not flag, or a file with no such line leaves the default of three.
            /// </summary>
            public static e_dimension ReadDimension(string folder, string name)
            {
                e_dimension dimension = e_dimension.three;

                string file = Path.Combine(folder, name + ".GEO");
                 
                if (!File.Exists(file) || (!Mlink.IsSymbolic(file) && (new FileInfo(file).Length == 0)))
                {
                    return dimension;
                }

                try
                {
                    using (StreamReader zdrXYZ = new StreamReader(
                    new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        bool found = false;
                        while(!zdrXYZ.EndOfStream && !found)
                        {
                            // Split with an empty separator array splits on whitespace, and
                            // RemoveEmptyEntries drops runs of blanks, so "PROG    10" yields
                            // exactly two tokens.
                            string[] inputSubstrings = zdrXYZ.ReadLine().Split(separator: new char[0], options: StringSplitOptions.RemoveEmptyEntries);

                            // A PROG line whose second token is not an integer is skipped and the
                            // search goes on; found stops reading at the first usable line.
                            if (inputSubstrings.Count() > 1 && inputSubstrings[0] == "PROG")
                            {
                                int prog;
                                if (int.TryParse(inputSubstrings[1], out prog))
                                {
                                    dimension = ConvertToDimension(prog);
                                    found = true;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any read failure is rethrown as a plain Exception whose message holds the
                    // file path and the full text of the original exception.
                    throw new Exception("Unable to read file " + file + "\n" + e.ToString() + "\n");
                }

                return dimension;
            }

            /// <summary>
            /// Maps a PROG code to a dimension: only 10 and 15 give two, and every other integer,
            /// including negative or unknown codes, gives three.
            /// </summary>
            public static e_dimension ConvertToDimension(int prog)
            {
                e_dimension dimension;
                if (prog == 10 || prog == 15)
                {
                    dimension = e_dimension.two;
                }
                else
                {
                    dimension = e_dimension.three;
                }
                return dimension;
            }

            /// <summary>
            /// Node coordinates loaded from a headerless binary .XYZ file. node has one row per
            /// node and always three columns, so for 2D data the third column stays 0. count is the
            /// row count that the loops here iterate over.
            /// </summary>
            [Serializable]
            public class Xyz
            {
                public double[,] node { get; set; } = new double[0, 0];
                public int count { get; set; }
                /// <summary>
                /// Records the layout LoadXyz read and sets how many columns per node WriteToFile
                /// writes.
                /// </summary>
                e_dimension dimension { get; set; }

                public Xyz() { }

                public static Xyz LoadXyz(string folder, string name, e_dimension dimension )
                {
                    return LoadXyz(Path.Combine(folder, name + ".XYZ"), dimension);
                }

                /// <summary>
                /// Works like LoadXyz, but the folder comes from the mesh analysis info that
                /// AnInfo.TryLoadAnInfo finds under rootFolder. When that lookup fails it throws
                /// instead of returning an empty Xyz.
                /// </summary>
                public static Xyz LoadXyz0(string rootFolder, string name, e_dimension dimension) //for starting models with potentially missing mesh
                {

                    string file = string.Empty;
                    SolverMc.AnalysesInfo.AnInfo ai;                   

                    if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(rootFolder, SolverMc.AnalysesInfo.e_type.Mesh, name, null, out ai))
                    {
                        file = Path.Combine(ai.folder, name + ".XYZ");
                    }    
                    else
                    {
                        throw new Exception("Missing mesh!");
                    }                  

                    return LoadXyz(file, dimension);
                }

                /// <summary>
                /// Reads nodes as consecutive little-endian doubles with no header: three per node
                /// for dimension three, two for any other value. The node count is the file length
                /// divided by the record size, so a trailing partial record is ignored. For
                /// example, a 2D file of 56 bytes gives 56 / 16 = 3 nodes, and its last 8 bytes are
                /// never read.
                /// </summary>
                public static Xyz LoadXyz(string file, e_dimension dimension)
                {
                    Xyz xyz = new Xyz();

                    // A missing file, or an empty one not flagged by Mlink.IsSymbolic, gives an
                    // Xyz with count 0 and an empty node array.
                    if (!File.Exists(file) || (!Mlink.IsSymbolic(file) && (new FileInfo(file).Length == 0)))
                    {
                        return xyz;
                    }

                    // For a path Mlink.IsSymbolic reports, the size comes from Mlink.GetFileSize
                    // rather than FileInfo, and that size fixes the node count.
                    long fileLength = Mlink.IsSymbolic(file) ? Mlink.GetFileSize(file) : new FileInfo(file).Length;

                    try
                    {

                        using (BinaryReader zdrXYZ = new BinaryReader(
                        new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            long delka = 0;
                            long D3 = 8 * 3;

                            if (dimension != e_dimension.three)
                            {
                                D3 = 8 * 2;
                            }


                            delka = fileLength / D3;

                            // Convert.ToInt32 throws if the count exceeds int range, which ends in
                            // the wrapped read exception below.
                            xyz.count = Convert.ToInt32(delka);
                            xyz.node = new double[delka, 3];

                            if (dimension == e_dimension.three)
                            {
                                for (long i = 0; i < delka; i++)
                                {
                                    xyz.node[i, 0] = zdrXYZ.ReadDouble();
                                    xyz.node[i, 1] = zdrXYZ.ReadDouble();
                                    xyz.node[i, 2] = zdrXYZ.ReadDouble();
                                }
                            }
                            else
                            {
                                for (long i = 0; i < delka; i++)
                                {
                                    xyz.node[i, 0] = zdrXYZ.ReadDouble();
                                    xyz.node[i, 1] = zdrXYZ.ReadDouble();
                                }
                            }

                            xyz.dimension = dimension;
                        }

                    }
                    catch (Exception e)
                    {
                        throw new Exception("Unable to read file " + file + "\n" + e.ToString() + "\n");
                    }

                    return xyz;
                }
                /// <summary>
                /// Adds the displacement array def to every node in place, on all three columns.
                /// def must have exactly count rows, found through GetUpperBound(0) + 1, and at
                /// least three columns, or the inner loop throws.
                /// </summary>
                public void ModifyXyz(double[,] def)
                {
                    int length = def.GetUpperBound(0) + 1;
                    if (length != this.count)
                    {
                        throw new Exception("Wrong number of elements for XYZ modification.");
                    }

                    for (int i = 0; i < length; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            this.node[i, j] += def[i, j];
                        }
                    }
                }

                /// <summary>
                /// Rotates each node's x and y about the origin by alfa radians, counter-clockwise,
                /// leaving z unchanged. For example, alfa = π/2 turns (1, 0) into (0, 1), up to
                /// rounding.
                /// </summary>
                public void Transform2D(double alfa)
                {
                    double ca = Math.Cos(alfa);
                    double sa = Math.Sin(alfa);

                    for (int i = 0; i < count; i++)
                    {
                        // Both new values are computed before either is stored, because y needs
                        // the original x.
                        double x = ca * this.node[i, 0] - sa * this.node[i, 1];
                        double y = sa * this.node[i, 0] + ca * this.node[i, 1];

                        this.node[i, 0] = x;
                        this.node[i, 1] = y;
                    }
                }

                /// <summary>
                /// Writes node + def to filePath as three doubles per node whatever the dimension.
                /// Because the write uses a compound assignment, the sums also replace the
                /// in-memory coordinates, leaving this Xyz as ModifyXyz would. def must have
                /// exactly count rows.
                /// </summary>
                public void WriteToFileModifiedXyz(string filePath, double[,] def)
                {
                    int length = def.GetUpperBound(0) + 1;

                    if (length != this.count)
                    {
                        throw new Exception("Wrong number of elements for XYZ modification.");
                    }

                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }

                    using (BinaryWriter bw = new BinaryWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read)))
                    {
                        for (int i = 0; i < length; i++)
                        {
                            for (int j = 0; j < 3; j++)
                            {
                                bw.Write(this.node[i, j] += def[i, j]);
                            }
                        }
                    }
                }

                /// <summary>
                /// Writes count nodes as raw doubles, row by row with no header. This is the same
                /// record-after-record layout LoadXyz reads. The number of columns written per node
                /// is the integer value of dimension.
                /// </summary>
                public void WriteToFile(string filePath)
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }

                    int D = (int)this.dimension;

                    using (BinaryWriter bw = new BinaryWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read)))
                    {
                        for (int i = 0; i < this.count; i++)
                        {
                            for (int j = 0; j < D; j++)
                            {
                                bw.Write(this.node[i, j]);
                            }
                        }
                    }
                }

                /// <summary>
                /// Returns a copy of the three coordinates of 1-based node_id. Buffer.BlockCopy
                /// counts in bytes over the row-major node array, so the offset is (node_id - 1) *
                /// 3 * 8; node_id 2 starts at byte 24, the first column of row 1. An id outside
                /// 1..count makes BlockCopy throw because the range falls outside the array.
                /// </summary>
                public double[] GetNodeXYZ(int node_id)
                {
                    double[] xyz = new double[3];

                    Buffer.BlockCopy(this.node, ((node_id - 1) * 3) * sizeof(double), xyz, 0, 3 * sizeof(double));

                    return xyz;
                }
            }

            /// <summary>
            /// Node lists read from a .LIN text file. line_table maps a line id to its index in
            /// lines, columns maps a CL id to its node list, and curves is a flat set of the
            /// integers gathered from CU records.
            /// </summary>
            [Serializable]
            public class Lin
            {
                enum typ
                {
                    NONE,
                    LI,
                    CL,
                    CU
                }
                public Dictionary<int, int> line_table { get; set; } = new Dictionary<int, int>();
                public List<List<int>> lines { get; set; } = new List<List<int>>();
                public Dictionary<int, List<int>> columns { get; set; } = new Dictionary<int, List<int>>();
                public HashSet<int> curves { get; set; } = new HashSet<int>();

                /// <summary>
                /// Parses the .LIN file record by record. A line starting with LI, CL or CU opens a
                /// record, and its integer tokens are appended; for LI and CL these are the tokens
                /// after the id. Following lines that start with no known keyword continue the same
                /// record. A record closes at a non-integer token or at one of the other listed
                /// keywords, whose lines are otherwise ignored. Returns null rather than an empty
                /// Lin when the file is missing or empty.
                /// </summary>
                public static Lin LoadLin(string folder, string name)
                {
                    Lin lin = null;
                    typ type = typ.NONE;


                    Lin lin1 = new Lin();



                    string file = Path.Combine(folder, name + ".LIN");
                    if (!File.Exists(file) || (!Mlink.IsSymbolic(file) && (new FileInfo(file).Length == 0)))
                    {
                        return lin;
                    }

                    try
                    {
                        using (StreamReader zdrPrc = new StreamReader(
                        new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            int start = 0;
                            int end = 0;
                            bool inLineParse = false;
                            int line_id = 0;
                            int line_number;
                            int act_line = 0;
                            while (!zdrPrc.EndOfStream)
                            {
                                string[] inputSubstrings = zdrPrc.ReadLine().Split(separator: new char[0], options: StringSplitOptions.RemoveEmptyEntries);

                                // A blank line has no tokens, so this index throws and the load
                                // fails with the wrapped message.
                                switch (inputSubstrings[0])
                                {
                                    // For example, "LI 5 10 11" followed by "12 13" gives line id
                                    // 5 with nodes 10, 11, 12, 13, stored at the next free index
                                    // of lines. A repeated LI id makes line_table.Add throw, which
                                    // fails the whole load.
                                    case "LI":
                                        {
                                            act_line = 0;
                                            if (int.TryParse(inputSubstrings[1], out line_id))
                                            {
                                                lin1.line_table.Add(line_id, lin1.lines.Count);
                                                start = 2;
                                                end = inputSubstrings.Count();
                                                lin1.lines.Add(new List<int>());
                                                act_line = lin1.lines.Count - 1;
                                                inLineParse = true;
                                                type = typ.LI;
                                            }
                                            else
                                            {
                                                inLineParse = false;
                                            }
                                            break;
                                        }
                                    // CL ids go straight into columns, so act_line here is the
                                    // column id itself rather than a list index. A repeated CL id
                                    // throws on Add.
                                    case "CL":
                                        {
                                            act_line = 0;
                                            if (int.TryParse(inputSubstrings[1], out line_id))
                                            {
                                                lin1.columns.Add(line_id, new List<int>());
                                                start = 2;
                                                end = inputSubstrings.Count();
                                                act_line = line_id;
                                                inLineParse = true;
                                                type = typ.CL;
                                            }
                                            else
                                            {
                                                inLineParse = false;
                                            }
                                            break;
                                        }
                                    // start = 1 means the CU id token itself goes into curves
                                    // together with the integers after it.
                                    case "CU":
                                        {
                                            if (int.TryParse(inputSubstrings[1], out line_id))
                                            {
                                                start = 1;
                                                end = inputSubstrings.Count();
                                                inLineParse = true;
                                                type = typ.CU;
                                            }
                                            else
                                            {
                                                inLineParse = false;
                                            }
                                            break;
                                        }
                                    case "B":
                                    case "M":
                                    case "PO":
                                    case "CB":
                                    case "LM":
                                    case "TO":
                                    case "FR":
                                        {
                                            inLineParse = false;
                                            break;
                                        }
                                    // A line with an unrecognised first token continues the open
                                    // record from its first token, and is skipped when no record
                                    // is open. A non-numeric first token fails TryParse below and
                                    // closes the record.
                                    default:
                                        {
                                            if (inLineParse)
                                            {
                                                start = 0;
                                                end = inputSubstrings.Count();
                                            }

                                            break;
                                        }
                                }

                                if (inLineParse)
                                {
                                    // Integer tokens are routed by the current record type. The
                                    // first token that is not an integer closes the record and
                                    // drops the rest of that text line, so "7 8 x 9" adds only 7
                                    // and 8.
                                    for (int i = start; i < end; i++)
                                    {
                                        if (int.TryParse(inputSubstrings[i], out line_number))
                                        {
                                            switch (type)
                                            {
                                                case typ.LI:
                                                    lin1.lines[act_line].Add(line_number);
                                                    break;
                                                case typ.CL:
                                                    lin1.columns[act_line].Add(line_number);
                                                    break;
                                                case typ.CU:
                                                    lin1.curves.Add(line_number);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            inLineParse = false;
                                            break;
                                        }
                                    }
                                }
                            }

                        }

                        // lin is set only after the whole file has parsed, so callers get either a
                        // complete Lin or an exception.
                        lin = lin1;

                    }
                    catch (Exception e)
                    {
                        throw new Exception("Unable to read file " + file + "\n" + e.ToString() + "\n");
                    }

                    return lin;
                }

                /// <summary>
                /// Returns a new list copied from the stored nodes of lineId, so changing it does
                /// not alter this Lin. An unknown id gives an empty list, not null.
                /// </summary>
                public List<int> GetNodesOnLine(int lineId)
                {
                    List<int> nodesOnLine;
                    int index;
                    if (line_table.TryGetValue(lineId, out index))
                    {
                        nodesOnLine = new List<int>(lines[index]);
                    }
                    else
                    {
                        nodesOnLine = new List<int>();
                    }

                    return nodesOnLine;
                }

                /// <summary>
                /// Turns n segment lengths into n + 1 per-point lengths, giving each interior point
                /// half of each neighbouring segment. On an open line each end point gets half of
                /// its single segment. On a closed line both end entries get half the first plus
                /// half the last segment. Example: parts 2, 4, 6 give 1, 3, 5, 3 when open and 4,
                /// 3, 5, 4 when closed. An empty input throws on First().
                /// </summary>
                public double[] GetLenghtSberna(double[] lenght_line_part, bool close_line)
                {
                    int n = lenght_line_part.Length;
                    double[] lenght_sber = new double[n + 1];
                    if (!close_line)
                    {
                        lenght_sber[0] = lenght_line_part.First() / 2.0;
                        lenght_sber[n] = lenght_line_part.Last() / 2.0;
                    }
                    else
                    {
                        lenght_sber[0] = lenght_line_part.First() / 2.0 + lenght_line_part.Last() / 2.0;
                        lenght_sber[n] = lenght_line_part.First() / 2.0 + lenght_line_part.Last() / 2.0;
                    }
                    for (int i = 0; i < n - 1; i++)
                    {
                        lenght_sber[i + 1] = lenght_line_part[i] / 2.0 + lenght_line_part[i + 1] / 2.0;
                    }

                    return lenght_sber;
                }

                /// <summary>
                /// Přidej novou linii v lin souboru. Pokud id není zadáno, dá se nové id o 1 větší než max id na lin.
                /// </summary>
                /// <param name="id"></param>
                /// <param name="nodes"></param>
                /// <returns>int linie id</returns>
                public int AddLine(int? id, List<int> nodes)
                {
                    // Without an id, the new one is the largest existing id plus 1, so ids 3 and 9
                    // give 10; Max throws when there are no lines yet. The nodes list is stored as
                    // given, not copied, and a duplicate id throws on Add.
                    int li_id = id.HasValue ? id.Value : line_table.Keys.Max() + 1;
                    lines.Add(nodes);
                    line_table.Add(li_id, lines.Count - 1);
                    return li_id;
                }
                /// <summary>
                /// Returns one length per consecutive node pair on lineId, from
                /// mesh.CalcDistanceXYZ with the axis flags and coordinate choice passed through.
                /// Node id 0 marks a gap. With skip_space, every segment touching a 0 gets length
                /// 0; otherwise the gap is bridged. A one-node line gives an empty array, and an
                /// unknown line gives count -1, so the allocation throws.
                /// </summary>
                public double[] GetLenghtLineParts(int lineId, VelkaData.Mesh mesh, bool x, bool y, bool z, bool useOrigMesh = true, bool skip_space = true)
                {
                    // last holds the index of the latest segment whose two ends were both
                    // non-zero. Its start node is where a segment beginning at 0 is measured from.
                    int last = -1;
                    List<int> nodesOnLine = this.GetNodesOnLine(lineId);
                    int count = nodesOnLine.Count - 1;
                    double[] lenghtLineParts = new double[count];
                    for (int i = 0; i < count; i++)
                    {
                        // Example with nodes 1, 2, 0, 5 and skip_space false: segment 0 is d(1,2)
                        // and sets last = 0. Segment 1 bridges forward to d(2,5). Segment 2
                        // bridges from nodesOnLine[last] to give d(1,5). With skip_space true the
                        // result is d(1,2), 0, 0.
                        if (nodesOnLine[i] == 0 || nodesOnLine[i + 1] == 0)
                        {
                            if (skip_space)
                            {
                                lenghtLineParts[i] = 0.0;
                            }
                            else
                            {
                                if (nodesOnLine[i] == 0)
                                {
                                    if (last > -1)
                                    {
                                        lenghtLineParts[i] = mesh.CalcDistanceXYZ(nodesOnLine[last], nodesOnLine[i + 1], x, y, z, useOrigMesh);
                                    }
                                    else
                                    {
                                        // A gap before any complete segment has no earlier node to
                                        // measure from, so its entry stays 0.
                                        lenghtLineParts[i] = 0.0;
                                    }
                                }
                                else if (nodesOnLine[i + 1] == 0)
                                {
                                    // Looks ahead for the first non-zero node after the gap. If
                                    // the line ends in zeros nothing is found and the entry stays
                                    // 0.
                                    for (int ii = i; ii < count; ii++)
                                    {
                                        if (nodesOnLine[ii + 1] != 0)
                                        {
                                            lenghtLineParts[i] = mesh.CalcDistanceXYZ(nodesOnLine[i], nodesOnLine[ii + 1], x, y, z, useOrigMesh);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            lenghtLineParts[i] = mesh.CalcDistanceXYZ(nodesOnLine[i], nodesOnLine[i + 1], x, y, z, useOrigMesh);
                            last = i;
                        }
                    }

                    return lenghtLineParts;
                }
            }

            /// <summary>
            /// Macro-to-element table from the .MTO text file, with 1D, 2D and 3D macro records
            /// keyed by macro number. elem1dWith0d collects, for each 1D macro, the first and/or
            /// last element id at each end that carries 0D elements.
            /// </summary>
            [Serializable]
            public class Mto
            {
                public int count { get; set; }
                public double[,] node { get; set; } = new double[0, 0];
                public List<int> elem1dWith0d { get; set; } = new List<int>();

                public Dictionary<int, Macro1d> macro1d { get; set; } = new Dictionary<int, Macro1d>();
                public Dictionary<int, Macro2d> macro2d { get; set; } = new Dictionary<int, Macro2d>();
                public Dictionary<int, Macro3d> macro3d { get; set; } = new Dictionary<int, Macro3d>();

                /// <summary>
                /// One 1D macro record. Its tokens are macro, member, line, first and last element,
                /// and type code B or T, followed by an optional pipfas flag and optional first and
                /// last 0D element fields.
                /// </summary>
                [Serializable]
                public class Macro1d
                {
                    public int macro { get; set; }
                    public int member { get; set; }
                    public int line { get; set; }
                    public int firstElem { get; set; }
                    public int lastElem { get; set; }
                    public bool pipfas { get; set; }
                    public int first0dElem { get; set; }
                    public int last0dElem { get; set; }

                    private Macro1d()
                    {
                    }

                    /// <summary>
                    /// Throws unless there are at least six tokens and token 5 is B or T. Absent
                    /// optional tokens leave pipfas false and both 0D fields 0, and a non-numeric
                    /// token in a numeric field makes Convert.ToInt32 throw.
                    /// </summary>
                    public Macro1d(string[] inputMtoLine)
                    {
                        int count = inputMtoLine.Length;

                        if (count < 6 || (inputMtoLine[5] != "B" && inputMtoLine[5] != "T"))
                        {
                            throw new Exception("Wrong MTO file format " + inputMtoLine.ToString());
                        }

                        this.macro = Convert.ToInt32(inputMtoLine[0]);
                        this.member = Convert.ToInt32(inputMtoLine[1]);
                        this.line = Convert.ToInt32(inputMtoLine[2]);
                        this.firstElem = Convert.ToInt32(inputMtoLine[3]);
                        this.lastElem = Convert.ToInt32(inputMtoLine[4]);
                        if (count > 6)
                        {
                            this.pipfas = inputMtoLine[6] == "1";
                        }
                        if (count > 7)
                        {
                            this.first0dElem = Convert.ToInt32(inputMtoLine[7]);
                            //More points at the start that are assigned to 0
                            if (this.first0dElem < 0) {
                                this.first0dElem = 0;
                            }
                        }
                        // This step depends on order, because the equality test uses first0dElem
                        // after it has been clamped. Fields 5 and 5 give first0dElem 5 and
                        // last0dElem 0, while fields -2 and -4 give 0 and 4.
                        if (count > 8)
                        {
                            this.last0dElem = Convert.ToInt32(inputMtoLine[8]);
                            
                            //Only one springy/gapping point
                            if (this.last0dElem > 0 && this.first0dElem == this.last0dElem)
                            {
                                this.last0dElem = 0;
                            }

                            //More points at the end that are assigned to node 0.
                            if (this.last0dElem < 0)
                            {
                                this.last0dElem = -this.last0dElem;
                            }
                        }

                    }

                    /// <summary>
                    /// Lists the consecutive element ids firstElem..lastElem inclusive, so 10 and
                    /// 14 give 10, 11, 12, 13, 14. lastElem = firstElem - 1 gives an empty list,
                    /// and anything lower makes the List capacity argument throw.
                    /// </summary>
                    public List<int> GetElements()
                    {
                        int n = this.lastElem - this.firstElem + 1;
                        List<int> elems = new List<int>(n);

                        for (int i = 0; i < n; i++)
                        {
                            elems.Add(this.firstElem + i);
                        }

                        return elems;
                    }

                    /// <summary>
                    /// True when either 0D field is positive, that is, when at least one end of the
                    /// macro carries 0D elements.
                    /// </summary>
                    public bool Has0dElems()
                    {
                        return this.first0dElem > 0 || this.last0dElem > 0;
                    }
                }

                /// <summary>
                /// One 2D macro record: macro, start and end member, first and last element,
                /// geometry code and angle, then optional first and last 1D element.
                /// </summary>
                [Serializable]
                public class Macro2d
                {
                    public enum GeometryType
                    {
                        planar, non_planar, column
                    }

                    public int macro { get; set; }
                    public int start_member { get; set; }
                    public int end_member { get; set; }
                    public int firstElem { get; set; }
                    public int lastElem { get; set; }

                    public int angle { get; set; }
                    public int first1dElem { get; set; }
                    public int last1dElem { get; set; }

                    public GeometryType? geometry_type { get; private set; }
                    private Macro2d()
                    {
                    }

                    /// <summary>
                    /// Token 5 sets geometry_type to column for C, planar for G and non_planar for
                    /// Q, and leaves it null for any other code. Token 6, the angle, is required,
                    /// so a line with fewer than seven tokens throws.
                    /// </summary>
                    public Macro2d(string[] inputMtoLine)
                    {
                        int count = inputMtoLine.Length;

                        this.macro = Convert.ToInt32(inputMtoLine[0]);
                        this.start_member = Convert.ToInt32(inputMtoLine[1]);
                        this.end_member = Convert.ToInt32(inputMtoLine[2]);
                        this.firstElem = Convert.ToInt32(inputMtoLine[3]);
                        this.lastElem = Convert.ToInt32(inputMtoLine[4]);
                        switch (inputMtoLine[5])
                        {
                            case "C":
                                this.geometry_type = GeometryType.column;
                                break;
                            case "G":
                                this.geometry_type = GeometryType.planar;
                                break;
                            case "Q":
                                this.geometry_type = GeometryType.non_planar;
                                break;
                            default:
                                break;
                        }

                        this.angle = Convert.ToInt32(inputMtoLine[6]);
                        if (count > 7)
                        {
                            this.first1dElem = Convert.ToInt32(inputMtoLine[7]);
                        }
                        if (count > 8)
                        {
                            this.last1dElem = Convert.ToInt32(inputMtoLine[8]);
                        }
                    }



                    public List<int> GetElements()
                    {
                        int n = this.lastElem - this.firstElem + 1;
                        List<int> elems = new List<int>(n);

                        for (int i = 0; i < n; i++)
                        {
                            elems.Add(this.firstElem + i);
                        }

                        return elems;
                    }

                    /// <summary>
                    /// Gives the same count as GetElements without building the list.
                    /// </summary>
                    public int GetElementsCount()
                    {
                        return this.lastElem - this.firstElem + 1;
                    }
                }

                /// <summary>
                /// One 3D macro record with the same leading fields as Macro2d. Token 5 is not read
                /// here, and the angle is optional.
                /// </summary>
                [Serializable]
                public class Macro3d
                {
                    public int macro { get; set; }
                    public int start_member { get; set; }
                    public int end_member { get; set; }
                    public int firstElem { get; set; }
                    public int lastElem { get; set; }

                    public int angle { get; set; }
                    public int first1dElem { get; set; }
                    public int last1dElem { get; set; }

                    private Macro3d()
                    {
                    }

                    /// <summary>
                    /// Only tokens 0 to 4 are required. angle, first1dElem and last1dElem stay 0
                    /// when their tokens are absent.
                    /// </summary>
                    public Macro3d(string[] inputMtoLine)
                    {
                        int count = inputMtoLine.Length;

                        this.macro = Convert.ToInt32(inputMtoLine[0]);
                        this.start_member = Convert.ToInt32(inputMtoLine[1]);
                        this.end_member = Convert.ToInt32(inputMtoLine[2]);
                        this.firstElem = Convert.ToInt32(inputMtoLine[3]);
                        this.lastElem = Convert.ToInt32(inputMtoLine[4]);

                        if (count > 6)
                        {
                            this.angle = Convert.ToInt32(inputMtoLine[6]);
                        }
                        if (count > 7)
                        {
                            this.first1dElem = Convert.ToInt32(inputMtoLine[7]);
                        }
                        if (count > 8)
                        {
                            this.last1dElem = Convert.ToInt32(inputMtoLine[8]);
                        }
                    }



                    public List<int> GetElements()
                    {
                        int n = this.lastElem - this.firstElem + 1;
                        List<int> elems = new List<int>(n);

                        for (int i = 0; i < n; i++)
                        {
                            elems.Add(this.firstElem + i);
                        }

                        return elems;
                    }

                    public int GetElementsCount()
                    {
                        return this.lastElem - this.firstElem + 1;
                    }
                }

                /// <summary>
                /// Parses the .MTO file line by line, with token 5 as the record type. B or T
                /// builds a Macro1d, C, G or Q a Macro2d, and D a Macro3d, while S lines are
                /// skipped. Any other code throws with the 1-based line number. A line with fewer
                /// than six tokens throws on the index, and both errors surface as the wrapped read
                /// exception. A missing or empty file returns an empty Mto.
                /// </summary>
                public static Mto LoadMto(string folder, string name)
                {
                    Mto mto = new Mto();

                    string file = Path.Combine(folder, name + ".MTO");

                    if (!File.Exists(file) || (!Mlink.IsSymbolic(file) && (new FileInfo(file).Length == 0)))
                    {
                        return mto;
                    }

                    try
                    {
                        using (StreamReader zdrPrc = new StreamReader(
                        new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            int n_line = 0;
                            while (!zdrPrc.EndOfStream)
                            {
                                string[] inputSubstrings = zdrPrc.ReadLine().Split(separator: new char[0], options: StringSplitOptions.RemoveEmptyEntries);
                                n_line++;
                                switch (inputSubstrings[5])
                                {
                                    case "B":
                                    case "T":
                                        Macro1d m1d = new Macro1d(inputSubstrings);
                                        // A repeated 1D macro number is ignored and the first
                                        // record kept, and its 0D end elements are recorded only
                                        // when the record is added. Repeated 2D or 3D numbers make
                                        // Add throw instead.
                                        if (!mto.macro1d.ContainsKey(m1d.macro))
                                        {
                                            mto.macro1d.Add(m1d.macro, m1d);
                                            // Each end with 0D elements adds its 1D element id. A
                                            // macro over elements 10..14 with both 0D fields set
                                            // adds 10 and 14.
                                            if (m1d.first0dElem != 0) {
                                                mto.elem1dWith0d.Add(m1d.firstElem);
                                            }
                                            if (m1d.last0dElem != 0) {
                                                mto.elem1dWith0d.Add(m1d.lastElem);
                                            }
                                        };

                                        break;
                                    case "C":
                                    case "G":
                                    case "Q":
                                        Macro2d m2d = new Macro2d(inputSubstrings);
                                        mto.macro2d.Add(m2d.macro, m2d);
                                        break;
                                    case "D":
                                        Macro3d m3d = new Macro3d(inputSubstrings);
                                        mto.macro3d.Add(m3d.macro, m3d);
                                        break;
                                    case "S":

                                        break;
                                    default:
                                        throw new Exception("Wrong line \"" + n_line + "\" in file" + file + "!");
                                }
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        throw new Exception("Unable to read file " + file + "\n" + e.ToString() + "\n");
                    }

                    return mto;
                }

                /// <summary>
                /// Dictionary lookup by macro number, returning null when it is absent. GetMacro2d
                /// and GetMacro3d below work the same way.
                /// </summary>
                public Macro1d GetMacro1d(int i)
                {
                    Macro1d m1d = null;
                    this.macro1d.TryGetValue(i, out m1d);
                    return m1d;
                }

                /// <summary>
                /// Scans linearly for the first 1D macro whose inclusive element range contains
                /// elem, in dictionary enumeration order. Returns null when no range covers it.
                /// </summary>
                public Macro1d GetMacro1dBy1dElem(int elem)
                {
                    Macro1d m1d = null;
                    foreach (KeyValuePair<int, Macro1d> m in this.macro1d)
                    {
                        if (m.Value.firstElem <= elem && elem <= m.Value.lastElem)
                        {
                            m1d = m.Value;
                            break;
                        }
                    }
                    return m1d;
                }

                public Macro2d GetMacro2d(int i)
                {
                    Macro2d m2d = null;
                    this.macro2d.TryGetValue(i, out m2d);
                    return m2d;
                }

                public Macro3d GetMacro3d(int i)
                {
                    Macro3d m3d = null;
                    this.macro3d.TryGetValue(i, out m3d);
                    return m3d;
                }

            }

            /// <summary>
            /// Two-node 1D element connectivity from the binary .E1D file. beam has one row per
            /// element holding its two node ids, and element ids are 1-based row numbers.
            /// </summary>
            [Serializable]
            public class Beams
            {
                public int count { get; set; }
                public int[,] beam { get; set; } = new int[0, 0];

                /// <summary>
                /// Reads pairs of 32-bit little-endian integers with no header. count is the file
                /// length divided by 8, so a trailing partial record is ignored; 20 bytes give 2
                /// elements. A missing or empty file returns an empty Beams.
                /// </summary>
                public static Beams LoadBeams(string folder, string name)
                {
                    Beams beams = new Beams();

                    string file = Path.Combine(folder, name + ".E1D");

                    if (!File.Exists(file) || (!Mlink.IsSymbolic(file) && (new FileInfo(file).Length == 0)))
                    {
                        return beams;
                    }

                    long fileLength = Mlink.IsSymbolic(file) ? Mlink.GetFileSize(file) : new FileInfo(file).Length;

                    try
                    {

                        using (BinaryReader zdrBeams = new BinaryReader(
                        new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {

                            long delka = fileLength / 8;

                            beams.count = Convert.ToInt32(delka);
                            beams.beam = new int[delka, 2];

                            for (long i = 0; i < delka; i++)
                            {
                                beams.beam[i, 0] = zdrBeams.ReadInt32();
                                beams.beam[i, 1] = zdrBeams.ReadInt32();
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        throw new Exception("Unable to read file " + file + "\n" + e.ToString() + "\n");
                    }
                    return beams;
                }
                /// <summary>
                /// Returns the two node ids of 1-based elemId, or an empty list when elemId is
                /// above count. An elemId of 0 or less passes the check, and the array access then
                /// throws.
                /// </summary>
                public List<int> GetNodes(int elemId)
                {
                    List<int> nodes;
                    int i = elemId - 1;
                    if (i < this.count)
                    {
                        nodes = new List<int>(2) { this.beam[i, 0], this.beam[i, 1] };
                    }
                    else
                    {
                        nodes = new List<int>(0);
                    }
                    return nodes;
                }
                /// <summary>
                /// Returns the first node of 1-based elemId, or the second when second is true.
                /// There is no range check, so an id outside 1..count throws
                /// IndexOutOfRangeException.
                /// </summary>
                public int GetNode(int elemId, bool second) {
                    if(!second) {
                        return this.beam[elemId - 1, 0];
                    }
                    else {
                        return this.beam[elemId - 1, 1];
                    }
                }
            }

            [Serializable]
            public partial class Planes
            {
                public int count { get; set; }
            }
        }
    }
}
