/*
 * Builds the text of the mesher's GEO and DIV input files from in-memory geometry and adds each
 * finished file, named after the task plus ".GEO" or ".DIV", to a caller-supplied file list. The
 * GEO writers all follow one order: a header, then node records, then line records, then macro
 * records for members, surfaces, solids, hinges and contacts, each appended as strings to one
 * shared list. Surface records come from one shared routine, which switches on surface subtype,
 * geometry type and local-axis rotation to pick keywords and layout. Angles are stored in radians
 * and written in degrees, and reversed boundary lines are written with a leading minus sign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolverMc;

namespace SolverM
{
    public partial class VelkaData
    {
    public partial class Mesh
    {

        /// <summary>
        /// Mesh constructor
        /// </summary>
        /// <param name="VD"></param>
        /// <param name="input"></param>
        public Mesh(VelkaData VD, Input input, Manager.e_system system) 
        {
            // The GEO content uses the "14" program code in its header and VD.name as the file
            // name stem.
            CreateGEO(VD, input, system);
            CreateDIV(VD, input);
        }


        /// <summary>
        /// Create files (GEO, DIV) on base of discontinuity.
        /// </summary>
        /// <param name="name">File name.</param>
        /// <param name="d">Input inmformation.</param>
        public static void CreateFiles(string name, VelkaData.Discontinuity d, Input input, Manager.e_system system)
        {
            // A discontinuity gets a GEO file without integrated sub-records and a DIV file whose
            // global element size comes from the discontinuity's element length.
            Mesh.CreateGEO(name, d, input, system);
            Mesh.CreateDIV(name, d, input);
        }


        public static void CreateFiles(VelkaData VD, Input input, Manager.e_system system)
        {
            Mesh.CreateGEO(VD, input, system);
            Mesh.CreateDIV(VD, input);
        }
        /// <summary>
        /// Create files (GEO, DIV) on base of companion cross section.
        /// </summary>
        /// <param name="Iname">Name of RFEM or RSECTION task.</param>
        /// <param name="sectionGeometry">Input information.</param>
        public static void CreateFiles(string Iname, VelkaData.Section_geometry sectionGeometry, SolverMc.FilesMy input, Manager.e_system system)
        {
            // The file name stem is produced by the section geometry itself rather than taken from
            // the parameters, so both files share that generated name.
            string name = sectionGeometry.CreateFemTorsName();
            // Both calls add to the same FilesMy list, so the GEO entry is always added before any
            // DIV entry.
            Mesh.CreateGEO(name, sectionGeometry, input, system);
            Mesh.CreateDIV(name, sectionGeometry, input);
        }

        /// <summary>
        /// Create GEO files on input information vector.
        /// </summary>
        /// <param name="VD">Geometry dates.</param>
        /// <param name="input">Solver_M_GEO and Solver_M_DIV File list to add.</param>
        public static void CreateGEO(VelkaData VD, Input input, Manager.e_system system)
        {
            #region Header

            // All GEO records for the task collect in this single list; each helper appends to it
            // in the order called, and that order is the order of the file.
            List<string> List_line = new List<string>();
            // Header first, because every later record follows NAME and PROG in the file.
            GEOHeader(VD.name, "14", ref List_line, system);

            #endregion // Header

            #region Nodes


            // Nodes are written before lines and macros, since later records refer to node ids.
            GEONodes(VD.nodes, ref List_line);
            #endregion // Nodes

            #region Lines
            if (VD.lines.line != null)
            {
                GEOLines(VD.lines, ref List_line);
            }
            #endregion // Lines

            #region Macros
            // Macros cover members, surfaces, solids, hinges and contacts, in that order.
            GEOMarcos(ref VD, ref List_line);

            #endregion // Macros

            // The whole list becomes one file entry named after the task plus ".GEO".
            input.Files.AddFile(new FilesMy.File(VD.name + ".GEO", List_line));
           
        }

        /// <summary>
        /// Writes a GEO file for a discontinuity from its own nodes, lines and surfaces; it has no
        /// member, solid, hinge or contact records.
        /// </summary>
        public static void CreateGEO(string name, VelkaData.Discontinuity d, Input input, Manager.e_system system)
        {
            #region Header

            List<string> List_line = new List<string>();
            GEOHeader(name, "14", ref List_line, system);

            #endregion // Header

            #region Nodes


            GEONodes(d.nodes, ref List_line);
            #endregion // Nodes

            #region Lines
            GEOLines(d.lines, ref List_line);
            #endregion // Lines

            #region Macros

            // Passing false suppresses the integrated node, line, independent-line and surface
            // sub-records under each surface macro.
            GEOMarcos2D(d.surfaces, ref List_line, false);

            #endregion // Macros

            input.Files.AddFile(new FilesMy.File(name + ".GEO", List_line));
        }

        /// <summary>
        /// Writes a GEO file for a cross-section geometry with the "15" program code, adding the
        /// result directly to the FilesMy list rather than through an Input wrapper.
        /// </summary>
        public static void CreateGEO(string name, VelkaData.Section_geometry sectionGeometry, SolverMc.FilesMy input, Manager.e_system system)
        {
            #region Header

            List<string> List_line = new List<string>();
            GEOHeader(name, "15", ref List_line, system);

            #endregion // Header

            #region Nodes


            GEONodes(sectionGeometry.nodes, ref List_line);
            #endregion // Nodes

            #region Lines
            GEOLines(sectionGeometry.lines, ref List_line);
            #endregion // Lines

            #region Macros

            // Integrated objects are written here, unlike in the discontinuity variant.
            GEOMarcos2D(sectionGeometry.surfaces, ref List_line, true);

            #endregion // Macros

            input.AddFile(new FilesMy.File(name + ".GEO", List_line));
        }

        /// <summary>
        /// General form taking the program code and the node, line and surface sets separately, so
        /// callers can assemble a GEO file from any matching geometry parts.
        /// </summary>
        public static void CreateGEO(string name, SolverMc.FilesMy files, Manager.e_system system, string model_geo, VelkaData.Nodes nodes, VelkaData.Lines lines, VelkaData.Surfaces surfaces)
        {
            #region Header

            List<string> List_line = new List<string>();
            GEOHeader(name, model_geo, ref List_line, system);

            #endregion // Header

            #region Nodes


            GEONodes(nodes, ref List_line);
            #endregion // Nodes

            #region Lines
            GEOLines(lines, ref List_line);
            #endregion // Lines

            #region Macros

            GEOMarcos2D(surfaces, ref List_line, true);

            #endregion // Macros

            files.AddFile(new FilesMy.File(name + ".GEO", List_line));
        }


        /// <summary>
        /// Create Header
        /// </summary>
        /// <param name="name">Name of Task</param>
        /// <param name="model">Calculation method</param>
        /// <param name="List_lines">Geo file line in string mode</param>
        private static void GEOHeader(string name, string model, ref List<string> List_lines, Manager.e_system system) 
        {
            // Only the TORTETRA system gets the extra leading line; other systems start directly
            // with NAME.
            if (system == Manager.e_system.TORTETRA)
            {
                // For TORTETRA an extra "GEO_ESA" line comes before NAME.
                List_lines.Add("GEO_ESA" + System.Environment.NewLine);
            }
            // "{0,-5}" pads NAME to five characters, so a task called "T1" gives "NAME T1"
            // followed by a newline.
            List_lines.Add(String.Format("{0,-5}" + name + System.Environment.NewLine, "NAME"));
            // The program code is right-aligned in five characters after the padded keyword: model
            // "14" gives "PROG    14".
            List_lines.Add(String.Format("{0,-5}{1,5}", "PROG", model) + System.Environment.NewLine);
        }

        /// <summary>
        /// Create node part
        /// </summary>
        /// <param name="nodes">Geometry Nodes</param>
        /// <param name="List_lines">Geo file line in string mode</param>
        private static void GEONodes(VelkaData.Nodes nodes, ref List<string> List_lines) 
        {
            // The node dimension is read from the first node only, so all nodes are expected to
            // have the same coordinate count; an empty set keeps the default of 3 and writes no
            // node records.
            int NumberOfNodes = nodes.node.Count();
            int NODESIZE = 3;
            if (NumberOfNodes > 0)
            {
                NODESIZE = nodes.node[0].coordinate.Count();
            }

            // In the 3D branch, a node with no duplicate is written only when it is not a ghost,
            // while a duplicated node is always written as a DUPL reference, whatever its ghost
            // flag.
            if (NODESIZE == 3)
            {
                for (int i = 0; i < NumberOfNodes; i++)
                {
                    if (nodes.node[i].duplicate == null)
                    {
                        if (nodes.node[i].ghost == false)
                        {
                            // "NODE " is already five characters, so id 7 gives "NODE     7" with
                            // the id right-aligned in five columns; the coordinates follow as the
                            // next list entry.
                            List_lines.Add(String.Format("{0,-5}{1,5}", "NODE ", nodes.node[i].GetId()));
                            List_lines.Add("        " + nodes.node[i].coordinate[0].ToString() + "  " + nodes.node[i].coordinate[1].ToString() + "  " + nodes.node[i].coordinate[2].ToString() + Environment.NewLine);
                        }
                    }
                    else
                    {
                        List_lines.Add(String.Format("{0,-5}{1,5}", "NODE ", nodes.node[i].GetId()));
                        // A duplicated node carries no coordinates of its own; only the id it
                        // duplicates is written.
                        List_lines.Add(" DUPL " + nodes.node[i].duplicate.ToString() + System.Environment.NewLine);
                    }
                }

            }
            else if (NODESIZE == 2)
            {
                // The 2D branch writes a record for every node without checking the ghost flag.
                for (int i = 0; i < NumberOfNodes; i++)
                {
                    // "NODE" is padded to five characters by the format, so the output matches the
                    // 3D branch's "NODE " prefix.
                    List_lines.Add(String.Format("{0,-5}{1,5}", "NODE", nodes.node[i].GetId()));
                    if (nodes.node[i].duplicate == null)
                    {
                        List_lines.Add("        " + nodes.node[i].coordinate[0].ToString() + "    " + nodes.node[i].coordinate[1].ToString() + Environment.NewLine);
                    }
                    else
                    {

                        List_lines.Add(" DUPL " + nodes.node[i].duplicate.ToString() + System.Environment.NewLine);

                    }


                }
            }
            else
            {
                // Any coordinate count other than 2 or 3 stops GEO generation with an exception.
                throw new Exception("Unknown Node dimension != 2 && !=3.");
            }
            // Nodes excluded from meshing are written as one NOFF record after all node records,
            // e.g. ids 4 and 9 give "NOFF" followed by "    4    9".
            if (nodes.nodeDiscardedFromMesh.Count > 0)
            {
                string line = String.Format("{0,-5}", "NOFF");
                for (int i = 0; i < nodes.nodeDiscardedFromMesh.Count(); i++)
                {
                    line += "    " + nodes.nodeDiscardedFromMesh[i];
                }
                List_lines.Add(line + System.Environment.NewLine);
            }
        }

        /// <summary>
        /// Create GEO Lines
        /// </summary>
        /// <param name="lines">geometry line</param>
        /// <param name="List_lines">Geo file line in string mode</param>
        private static void GEOLines(VelkaData.Lines lines, ref List<string> List_lines)
        {
            // A null line collection writes nothing, so callers may pass lines that were never
            // filled.
            if (lines.line == null)
            {
                return;
            }
            
            int Linesize = lines.line.Count();
            
            for (int i = 0; i < Linesize; i++)
            {
                // Lines whose ids are in cutLines are left out of the file; each remaining line
                // supplies its own record text.
                if (!lines.cutLines.Contains(lines.line[i].id))
                {
                    List_lines.Add(lines.line[i].GetTypeKeyForMesh());
                }
                
            }
        }

        /// <summary>
        /// Create GEO Macros
        /// </summary>
        /// <param name="VD">Geometry dates</param>
        /// <param name="List_line">/// <param name="List_lines">Geo file line in string mode</param></param>
        /// <returns>/// <param name="List_lines">Geo file line in string mode</param></returns>
        private static void GEOMarcos(ref VelkaData VD, ref List<string> List_line)
        {
            // The 1D member macros come first, followed by surfaces, solids, hinges and contacts;
            // the order decides the record order in the GEO file.
            GEOMarcos1D(ref VD, ref List_line);
            GEOMarcos2D(VD.surfaces, ref List_line, true);
            // Solids that take part in solid contacts are excluded here, because GEOContacts
            // writes them as CONT or CONS records instead.
            GEOMarcos3D(VD.solids.SolidsWithoutContacts(), ref List_line, true, VD.meshSettings.refinement);
            GEOHinges(ref VD, ref List_line);
            GEOContacts(ref VD, ref List_line);
        }


        /// <summary>
        /// Create GEO Macros 1D
        /// </summary>
        /// <param name="VD">Geometry dates</param>
        /// <param name="List_line">/// <param name="List_lines">Geo file line in string mode</param></param>
        private static void GEOMarcos1D(ref VelkaData VD, ref List<string> List_line)
        {
            // The refinement group count is read once and reused for ordinary members and tendon
            // macros alike.
            int PrutSize = VD.members.member.Count;
            int refinement_size = VD.meshSettings.refinement.members.Count;
            int i;
            VelkaData.Member m;


            string TENDtext;
            for (i = 0; i < PrutSize; i++)
            {
                m = VD.members.member[i];
                // Only members without tendon data get a MACR record here; members listed in
                // tendon chains are written in the tendon section below.
                if (m.is_tendon == null)
                {
                    TENDtext = m.is_tendon != null ? "TEND_SM" : "BEAM";
                    // The record holds the member id right-aligned in five columns, the element
                    // keyword and the id of the line the member lies on.
                    List_line.Add(String.Format("{0,-5}{1,5} {2,-7}  ", "MACR", m.GetId(), TENDtext) + String.Format("{0,5}", m.line.GetId()) + Environment.NewLine);

                    if (m.pile != null)
                    {
                        // A pile adds an RSTT record with the tuple's third and second items and
                        // half of its first item, e.g. Item1 = 0.6 writes 0.3 as the last value.
                        List_line.Add(" RSTT     " + m.pile.Value.Item3 + "     " + m.pile.Value.Item2 + "     " + (m.pile.Value.Item1 * 0.5) + Environment.NewLine);
                    }
                    // Refinement groups are scanned for every member; a group contributes lines
                    // only when one of its member ids equals this member's id.
                    if (refinement_size != 0)
                    {
                        for (int j = 0; j < refinement_size; j++)
                        {
                            for (int k = 0; k < VD.meshSettings.refinement.members[j].members_id.Count; k++)
                            {
                                string geo_t = string.Empty;
                                // Relative distances give RPOS and distances in meters give MPOS;
                                // any other distance type leaves the keyword empty.
                                switch (VD.meshSettings.refinement.members[j].distance_type)
                                {
                                    case VelkaData.distance_type.Relative:
                                        geo_t = " RPOS";
                                        break;
                                    case VelkaData.distance_type.Meters:
                                        geo_t = " MPOS";
                                        break;
                                    default:
                                        break;
                                }
                                if (m.id == VD.meshSettings.refinement.members[j].members_id[k])
                                {
                                    // One refinement line is written per listed distance; for a
                                    // relative group with ids [3, 5] and distances [0.25, 0.5],
                                    // member 5 gets " RPOS    5    0.25" and " RPOS    5    0.5".
                                    for (int l = 0; l < VD.meshSettings.refinement.members[j].distances.Count; l++)
                                    {
                                        string line = string.Empty;
                                        line = geo_t + "    " + VD.meshSettings.refinement.members[j].members_id[k] + "    " + VD.meshSettings.refinement.members[j].distances[l];
                                        // When node ids exist they are indexed in step with the
                                        // distances, so node_id needs at least as many entries as
                                        // distances.
                                        if (VD.meshSettings.refinement.members[j].node_id != null)
                                        {
                                            line += "    " + VD.meshSettings.refinement.members[j].node_id[l];
                                        }
                                        line += System.Environment.NewLine;
                                        List_line.Add(line);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            #region Tendon member
            // Each tendon entry is a chain of member ids written as one TEND_SM macro whose line
            // list is built from each member's line.
            if (VD.members.tendons != null)
            {
                PrutSize = VD.members.tendons.Count;
                for (i = 0; i < PrutSize; i++)
                {
                    List<int> list_of_member_id = VD.members.tendons[i];
                    List<int> list_of_line_id = new List<int>(VD.members.tendons[i].Count);
                    foreach (var member_id in VD.members.tendons[i])
                    {
                        // The line ids follow the order of the member ids, so the n-th member id
                        // and the n-th line id belong together in the record.
                        list_of_line_id.Add(VD.members.GetMemberById(member_id).line.id);
                    }

                    // The first member of the chain supplies the tendon, pile and refinement data
                    // for the whole macro.
                    VelkaData.Member member = VD.members.GetMemberById(list_of_member_id[0]);
                    List_line.Add(String.Format("{0,-5}", "MACR") + "     " + SolverMc.Functions.ConvertToString(list_of_member_id, " ") + "     TEND_SM     " + SolverMc.Functions.ConvertToString(list_of_line_id, " ") + Environment.NewLine);

                    #region macros
                    if (member.is_tendon != null)
                    {
                        string tend_tipy;
                        // The master element dimension picks the host keyword: 1 gives MACC and 2
                        // gives MAC2; any other value throws.
                        switch (member.is_tendon[0].dimension)
                        {
                            case 1:
                                tend_tipy = "MACC";
                                break;
                            case 2:
                                tend_tipy = "MAC2";
                                break;
                            default:
                                throw new Exception(String.Format("Unknown tendon master element dimension = \"{0}\" in tendon macros {1}.", member.is_tendon[0].Item3, SolverMc.Functions.ConvertToString(list_of_member_id, " ")));
                                
                        }

                        // The host member ids are taken from every tendon entry of the first
                        // member, in stored order.
                        List_line.Add("          " + tend_tipy + " " + SolverMc.Functions.ConvertToString(member.is_tendon.Select(x => x.member_id).ToList(), " ") + Environment.NewLine);

                        // For a one-dimensional host, a second line gives the start point of the
                        // first tendon entry, the end point of the last entry and the along value
                        // of the first entry.
                        if (member.is_tendon[0].dimension == 1)
                        {
                            List_line.Add("          " + VelkaData.Member.Tendon.GetGeoString(member.is_tendon.First().tendon.start) + " " + VelkaData.Member.Tendon.GetGeoString(member.is_tendon.Last().tendon.end) + " " + VelkaData.Member.Tendon.GetGeoString(member.is_tendon.First().tendon.along) + Environment.NewLine);
                        }
                    }

                    #endregion // macros


                    // Pile data is written the same way as for ordinary members: third item,
                    // second item, then half of the first item.
                    if (member.pile != null)
                    {
                        List_line.Add(" RSTT     " + member.pile.Value.Item3 + "     " + member.pile.Value.Item2 + "     " + (member.pile.Value.Item1 * 0.5) + Environment.NewLine);
                    }

                    // Refinement matching uses the first member's id only, so refinement assigned
                    // to later members of the chain is not written here.
                    if (refinement_size != 0)
                    {
                        for (int j = 0; j < refinement_size; j++)
                        {
                            for (int k = 0; k < VD.meshSettings.refinement.members[j].members_id.Count; k++)
                            {
                                string geo_t = string.Empty;
                                switch (VD.meshSettings.refinement.members[j].distance_type)
                                {
                                    case VelkaData.distance_type.Relative:
                                        geo_t = " RPOS";
                                        break;
                                    case VelkaData.distance_type.Meters:
                                        geo_t = " MPOS";
                                        break;
                                    default:
                                        break;
                                }
                                if (member.id == VD.meshSettings.refinement.members[j].members_id[k])
                                {
                                    for (int l = 0; l < VD.meshSettings.refinement.members[j].distances.Count; l++)
                                    {
                                        string line = string.Empty;
                                        line = geo_t + "    " + VD.meshSettings.refinement.members[j].members_id[k] + "    " + VD.meshSettings.refinement.members[j].distances[l];
                                        if (VD.meshSettings.refinement.members[j].node_id != null)
                                        {
                                            line += "    " + VD.meshSettings.refinement.members[j].node_id[l];
                                        }
                                        line += System.Environment.NewLine;
                                        List_line.Add(line);
                                    }
                                }
                            }
                        }
                    }

                }

            }

            #endregion // Tendon
        }

        /// <summary>
        /// Create GEO Macros 2D
        /// </summary>
        /// <param name="S">Geometry surfaces</param>
        /// <param name="List_line">/// <param name="List_lines">Geo file line in string mode</param></param>
        private static void GEOMarcos2D(VelkaData.Surfaces S, ref List<string> List_line, bool integrated_object)
        {
            // Maps the x axis to "  1" and the y axis to "  2"; any other axis throws, naming the
            // surface id in the message.
            string direction_axis_to_string(VelkaData.direction axis, int surface_id)
            {
                string text = string.Empty;
                switch (axis)
                {
                    case VelkaData.direction.x:
                        text += "  1";
                        break;
                    case VelkaData.direction.y:
                        text += "  2";
                        break;
                    default:
                        throw new Exception("Unknown direction type : \"" + axis.GetType().ToString() + "on surface id: " + surface_id + "\".");
                }
                return text;
            }

            // Surfaces that qualify for the four-node variable-thickness element are collected
            // here and written as one E2DW record after all surfaces.
            List<int> list_of_E2DW = new List<int>();
            string line = "";
            int surfaces_count = S.surface.Count();

            //number for new surface for available physical data (modeling plat, openings in plates...)
            int id_of_new_surface = (surfaces_count > 0) ? S.surfaceIds.Keys.Max() : 0;

            for (int i = 0; i < surfaces_count; i++)
            {
                // Every macro starts as "MACR" plus the surface id right-aligned in five columns;
                // the subtype branches below append to it or replace it.
                line = String.Format("{0,-5}{1,5} ", "MACR", S.surface[i].id);
                var surface = S.surface[i];

                // Subtype order matters: duplicated and support-column surfaces are tested before
                // standard and modelling surfaces, and any other subtype falls back to the GEN
                // form.
                if (surface is VelkaData.DuplicatedSurface surface_duplicated)
                {
                    // A duplicated surface refers to its original by id and lists its own boundary
                    // lines after USES only when it has some.
                    line += "DUPL     " + surface_duplicated.originalId;
                    if (surface_duplicated.geometry.lines.Count > 0)
                    {
                        line += "     USES";
                        for (int j = 0; j < surface_duplicated.geometry.lines.Count; j++)
                        {
                            string reverse = " ";
                            if (surface_duplicated.geometry.lines_reverse.Contains(surface_duplicated.geometry.lines[j].id))
                            {
                                reverse = "-";
                            }
                            line += "   " + reverse + surface_duplicated.geometry.lines[j].id;
                        }
                    }
                    
                }
                else if (surface is VelkaData.Surface_support_column surface_support_column)
                {
                    // A column under a nodal support writes COLC with the diameter for a circular
                    // column, or COLQ with breadth, height and rotation for a rectangular one.
                    if (surface_support_column.nodal_support != null)
                    {
                        var switch_on = surface_support_column.nodal_support.column;
                        if (switch_on is VelkaData.NodalSupport.Column_circular column_circular)
                        {
                            line += "COLC     " + surface_support_column.node + "    " + column_circular.diameter;
                        }
                        else if (switch_on is VelkaData.NodalSupport.Column_rectangular column_rectangular)
                        {
                            // The rotation is stored in radians and written in degrees, e.g. π/2
                            // is written as 90.
                            line += "COLQ     " + surface_support_column.node + "    " + column_rectangular.breadth + "    " + column_rectangular.height + "    " + column_rectangular.rotation_angle / Math.PI * 180;
                        }
                        else
                        {
                            throw new Exception("Unknown " + surface_support_column.GetType().ToString() + ": " + surface_support_column.nodal_support.column.ToString());
                        }
                    }
                    // A column under subsoil uses the same COLC and COLQ layout, taken from the
                    // subsoil's column data.
                    if (surface_support_column.subsoil != null)
                    {
                        var switch_on = surface_support_column.subsoil.column;
                        if (switch_on is VelkaData.SurfaceSubsoil.Column_circular column_circular)
                        {
                            line += "COLC     " + surface_support_column.node + "    " + column_circular.diameter;
                        }
                        else if (switch_on is VelkaData.SurfaceSubsoil.Column_rectangular column_rectangular)
                        {
                            line += "COLQ     " + surface_support_column.node + "    " + column_rectangular.breadth + "    " + column_rectangular.height + "    " + column_rectangular.rotation / Math.PI * 180;
                        }
                        else
                        {
                            throw new Exception("Unknown " + surface_support_column.GetType().ToString() + ": " + surface_support_column.subsoil.column.ToString());
                        }
                    }
                }
                else if (surface is VelkaData.Surface_standard surface_standard)
                {
                    // The stored geometry type is read through .Value, so a standard surface must
                    // have a geometry type set.
                    switch (surface_standard.geometry.geometry_type.Value)
                    {
                        case VelkaData.surface_geometry_type.Nurbs_independent:
                            // Independent NURBS replaces the whole prepared line with a SURF
                            // definition block plus its own MACR record, and takes the next free
                            // surface id.
                            line = NurbsIndependentType(S.surface[i], ref id_of_new_surface);
                            break;
                        case VelkaData.surface_geometry_type.Nurbs_open_cascade:
                            line += "OCSTR";
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }
                            // The OpenCascade text is written in double quotes after the boundary
                            // lines.
                            if (surface_standard.geometry.opencascade != null)
                            {
                                line += "    \"" + surface_standard.geometry.opencascade + "\"";
                            }

                            break;
                        case VelkaData.surface_geometry_type.Nurbs:
                            line += "NRBS ";
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }
                            line += Environment.NewLine;
                            line += "           ";
                            // Control node ids and weights are written on two extra continuation
                            // lines only when both arrays exist.
                            if ((surface_standard.geometry.nodes_nurbs != null) && (surface_standard.geometry.nodes_weight != null))
                            {
                                for (int j = 0; j < surface_standard.geometry.nodes_nurbs.Count; j++)
                                {
                                    line += "    " + surface_standard.geometry.nodes_nurbs[j];
                                }
                                line += Environment.NewLine;
                                line += "           ";
                                for (int j = 0; j < surface_standard.geometry.nodes_weight.Length; j++)
                                {
                                    line += "    " + surface_standard.geometry.nodes_weight[j];
                                }
                            }
                            break;
                        case VelkaData.surface_geometry_type.Quadrangle:
                            line += "QUAD ";
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }
                            // Corner nodes, when present, add a CORN record on the next line.
                            if (S.surface[i].geometry.corner_nodes.Count > 0)
                            {
                                line += Environment.NewLine;
                                line += "CORN ";
                                for (int j = 0; j < S.surface[i].geometry.corner_nodes.Count; j++)
                                {
                                    line += "    " + S.surface[i].geometry.corner_nodes[j];
                                }
                            }
                            break;
                        case VelkaData.surface_geometry_type.General:
                            line += "GEN  ";
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }
                            break;
                        case VelkaData.surface_geometry_type.Rotated:
                            line += "ROT ";
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }
                            line += Environment.NewLine;
                            // A rotated surface adds a TRAN record with the origin, the direction
                            // and the angle in degrees, each on its own continuation line.
                            line += String.Format("{0,-5}{1,5} ", "TRAN", S.surface[i].id) + "ROT ";
                            for (int j = 0; j < S.surface[i].geometry.rotation_vector_origin_node.Length; j++)
                            {
                                line += "    " + S.surface[i].geometry.rotation_vector_origin_node[j];
                            }
                            line += Environment.NewLine;
                            line += "           ";
                            for (int j = 0; j < S.surface[i].geometry.rotation_vector_direction.Length; j++)
                            {
                                line += "    " + S.surface[i].geometry.rotation_vector_direction[j];
                            }
                            line += Environment.NewLine;
                            line += "           " + (S.surface[i].geometry.rotation_angle * 180 / Math.PI);
                            break;
                        case VelkaData.surface_geometry_type.RotatedN:
                            // The ROTN form lists origin, direction, the angle in degrees and the
                            // trajectory before the boundary lines, all on one line.
                            line += "ROTN ";
                            for (int j = 0; j < S.surface[i].geometry.rotation_vector_origin_node.Length; j++)
                            {
                                line += "    " + S.surface[i].geometry.rotation_vector_origin_node[j];
                            }
                            for (int j = 0; j < S.surface[i].geometry.rotation_vector_direction.Length; j++)
                            {
                                line += "    " + S.surface[i].geometry.rotation_vector_direction[j];
                            }
                            line += "           " + (S.surface[i].geometry.rotation_angle * 180 / Math.PI);
                            line += "    " + S.surface[i].geometry.trajectory;
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }

                            break;
                        case VelkaData.surface_geometry_type.PipeN:
                            line += "PIPEN";
                            line += "    " + S.surface[i].geometry.trajectory;
                            line += "    " + S.surface[i].geometry.radius;
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }
                            break;
                        case VelkaData.surface_geometry_type.Pipe:
                            line += "PIPE ";
                            for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                            {
                                string reverse = " ";
                                if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                                {
                                    reverse = "-";
                                }
                                line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                            }
                            line += "    " + S.surface[i].geometry.trajectory;
                            break;
                        case VelkaData.surface_geometry_type.Trailed:
                            line += "PIPL ";
                            line += "    " + (S.surface[i].geometry.rotation_angle * 180 / Math.PI);
                            line += "    " + S.surface[i].geometry.trailed_lines.Count;
                            for (int j = 0; j < S.surface[i].geometry.trailed_lines.Count; j++)
                            {
                                line += "    " + S.surface[i].geometry.trailed_lines[j];
                            }
                            var _list = S.surface[i].geometry.lines.Where(x => !S.surface[i].geometry.trailed_lines.Contains(x.id)).ToList();
                            for (int j = 0; j < _list.Count; j++)
                            {
                                line += "    " + _list[j].id;
                            }
                            line += "    " + S.surface[i].geometry.trajectory;

                            break;
                        default:
                            break;
                    }

                    // Molding rectangular finite element with 4 nodes
                    VelkaData.SurfaceSection_variable section_support;
                    // The variable-thickness check applies only to standard surfaces; other
                    // subtypes never reach the E2DW list.
                    section_support = surface_standard.section as VelkaData.SurfaceSection_variable;
                    if ((section_support != null) && (section_support.nodes.Count() == 4) && (section_support.thickness.Count() == 4))
                    {

                        // A surface with four lines qualifies only when its type is General or
                        // Quadrangle; a four-line surface of another type is skipped quietly.
                        if ((surface_standard.geometry.lines.Count == 4) && ((surface_standard.geometry.geometry_type == VelkaData.surface_geometry_type.General)
                                || (surface_standard.geometry.geometry_type == VelkaData.surface_geometry_type.Quadrangle)))
                        {
                            list_of_E2DW.Add(surface_standard.id);

                        }
                        else if (surface_standard.geometry.lines.Count != 4)
                        {
                            // A variable section with four nodes and four thicknesses on a surface
                            // without exactly four lines stops generation with an exception.
                            throw new Exception("Wrong combination of surface ID: " + surface_standard.id + "and surfaces_section ID:" + section_support.id + "Surface have more then 4 lines. \".");
                        }
                    }
                }
                else if (surface is VelkaData.Surface_modelling model)
                {
                    // Modelling surfaces use the independent NURBS block when their type says so
                    // and the GEN form otherwise.
                    if (model.geometry.geometry_type.Value == VelkaData.surface_geometry_type.Nurbs_independent)
                    {
                        line = NurbsIndependentType(S.surface[i], ref id_of_new_surface);
                    }
                    else
                    {
                        line += "GEN  ";
                        for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                        {
                            string reverse = " ";
                            if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                            {
                                reverse = "-";
                            }
                            line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                        }
                    }
                }
                else
                {
                    line += "GEN  ";
                    for (int j = 0; j < S.surface[i].geometry.lines.Count; j++)
                    {
                        string reverse = " ";
                        if (S.surface[i].geometry.lines_reverse.Contains(S.surface[i].geometry.lines[j].id))
                        {
                            reverse = "-";
                        }
                        line += "   " + reverse + S.surface[i].geometry.lines[j].id;
                    }
                }

                // Some branches already end with a newline, such as the independent NURBS block,
                // so one is added only when missing.
                if (!line.EndsWith(Environment.NewLine))
                {
                    line += Environment.NewLine;
                }
                List_line.Add(line);

                // Intersections line
                for (int j = 0; j < S.surface[i].geometry.intersection_definition_nodes_lines.Count; j++)
                {
                    line = String.Format("CUT  {0}", S.surface[i].id);
                    line += "    " + SolverMc.Functions.ConvertToString(S.surface[i].geometry.intersection_definition_nodes_lines[j], "    ") + Environment.NewLine;
                    List_line.Add(line);
                }
                // Opening
                for (int j = 0; j < surface.geometry.openings.Count; j++)
                {
                    // The keyword is right-aligned in fifteen columns and followed by five blanks,
                    // so sub-records are indented under their macro.
                    line = String.Format("{0,15}{1,5}", "OPEN", "");
                    for (int k = 0; k < S.surface[i].geometry.openings[j].lines.Length; k++)
                    {
                        line += "    " + S.surface[i].geometry.openings[j].lines[k].id;
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }
                // Integrated nodes
                if ((S.surface[i].geometry.integrated_nodes.Count > 0) & (integrated_object))
                {
                    line = String.Format("{0,15}{1,5}", "NODE", "");
                    for (int j = 0; j < S.surface[i].geometry.integrated_nodes.Count; j++)
                    {
                        line += "    " + S.surface[i].geometry.integrated_nodes[j];
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }
                // Integrated lines
                if ((S.surface[i].geometry.integrated_lines.Count > 0) & (integrated_object))
                {
                    line = String.Format("{0,15}{1,5}", "LINE", "");
                    for (int j = 0; j < S.surface[i].geometry.integrated_lines.Count; j++)
                    {
                        line += "    " + S.surface[i].geometry.integrated_lines[j];
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }
                // Intergrated lines - independent 
                if ((S.surface[i].geometry.integrated_lines_independent.Count > 0) & (integrated_object))
                {
                    // Independent integrated lines are written as ILINE only when useGenex is set;
                    // otherwise they are left out even if present.
                    if (S.surface[i].geometry.integrated_lines_independent_useGenex)
                    {
                        line = String.Format("{0,15}{1,5}", "ILINE", "");
                        for (int j = 0; j < S.surface[i].geometry.integrated_lines_independent.Count; j++)
                        {
                            line += "    " + S.surface[i].geometry.integrated_lines_independent[j];
                        }
                        line += Environment.NewLine;
                        List_line.Add(line);
                    }
                }
                // Integrated surfaces
                if ((S.surface[i].geometry.integrated_surfaces.Count > 0) & (integrated_object))
                {
                    line = String.Format("{0,15}{1,5}", "SURF", "");
                    for (int j = 0; j < S.surface[i].geometry.integrated_surfaces.Count; j++)
                    {
                        line += "    " + S.surface[i].geometry.integrated_surfaces[j];
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }

                //Molding local axis of the surface without surface rotation
                if (S.surface[i].geometry.axes_rotation != null)
                {
                    // The local-axis record depends on the rotation subtype; a subtype with no
                    // case here throws with the surface id.
                    switch (S.surface[i].geometry.axes_rotation)
                    {
                        case VelkaData.Rotation2d.RotationByAngle rotationByAngle:
                            // The extra rotation is added before conversion: an angle of π/6 plus
                            // π/12 gives π/4, written as 45.
                            double local_angle = rotationByAngle.angle;
                            if (rotationByAngle.additional_rotation != null)
                            {
                                local_angle = rotationByAngle.angle + rotationByAngle.additional_rotation.Value;
                            }
                            line = "LOCR  " + S.surface[i].id + "    " + (local_angle * 180) / Math.PI;

                            break;

                        case VelkaData.Rotation2d.RotationByNode rotationByNode:

                            // The axis name is uppercased into the keyword, so axis x gives
                            // "LOCX", followed by the surface id, mode 2 and both coordinate sets.
                            line = "LOC" + rotationByNode.axis.ToString().ToUpper() + "  " + S.surface[i].id + "  2";
                            for (int j = 0; j < rotationByNode.coordinate_1.Length; j++)
                            {
                                line += "  " + rotationByNode.coordinate_1[j];
                            }
                            for (int j = 0; j < rotationByNode.coordinate_2.Length; j++)
                            {
                                line += "  " + rotationByNode.coordinate_2[j];
                            }
                            if (rotationByNode.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                // An extra rotation adds a separate LOCR record below the main
                                // one, converted to degrees.
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationByNode.additional_rotation * 180) / Math.PI;
                            }
                            break;

                        case VelkaData.Rotation2d.RotationParallelTolines rotationLineLine:
                            // Axes parallel to lines use mode 1 with the DLNS keyword followed by
                            // the line ids.
                            line = "LOC" + rotationLineLine.axis.ToString().ToUpper() + "  " + S.surface[i].id + "  1  DLNS";
                            for (int j = 0; j < rotationLineLine.line.Length; j++)
                            {
                                line += "  " + rotationLineLine.line[j];
                            }
                            if (rotationLineLine.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationLineLine.additional_rotation * 180) / Math.PI;
                            }
                            break;

                        case VelkaData.Rotation2d.RotationParallelToCoordinateSystem rotationByCoordinate:
                            // Axes parallel to the coordinate system always use the LOCX keyword
                            // with mode 1.
                            line = "LOCX  " + S.surface[i].id + "  1";
                            for (int j = 0; j < rotationByCoordinate.coordinate_1.Length; j++)
                            {
                                line += "  " + rotationByCoordinate.coordinate_1[j];
                            }
                            for (int j = 0; j < rotationByCoordinate.coordinate_2.Length; j++)
                            {
                                line += "  " + rotationByCoordinate.coordinate_2[j];
                            }
                            if (rotationByCoordinate.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationByCoordinate.additional_rotation * 180) / Math.PI;
                            }
                            break;

                        case VelkaData.Rotation2d.axes_rotation_parallel_to_surface rotationParallelToSurface:
                            // The LOCS modes written for surfaces are 1 to 5; each adds the axis
                            // code from direction_axis_to_string and a flag before its vectors or
                            // coordinates.
                            line = "LOCS   " + S.surface[i].id + "  1";
                            line += direction_axis_to_string(rotationParallelToSurface.axis, S.surface[i].id);
                            line += "  0" + Environment.NewLine;

                            for (int j = 0; j < rotationParallelToSurface.vector.Length; j++)
                            {
                                line += "  " + rotationParallelToSurface.vector[j];
                            }

                            if (rotationParallelToSurface.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationParallelToSurface.additional_rotation * 180) / Math.PI;
                            }
                            break;

                        case VelkaData.Rotation2d.axes_rotation_nonparallel_to_line rotationLineChange:
                            line = "LOCS  " + S.surface[i].id + "  2";
                            line += direction_axis_to_string(rotationLineChange.axis, S.surface[i].id);
                            line += "  " + rotationLineChange.acute_angle.GetHashCode() + Environment.NewLine;
                            for (int j = 0; j < rotationLineChange.coordinate_1.Length; j++)
                            {
                                line += "  " + rotationLineChange.coordinate_1[j];
                            }
                            line += Environment.NewLine;
                            for (int j = 0; j < rotationLineChange.coordinate_2.Length; j++)
                            {
                                line += "  " + rotationLineChange.coordinate_2[j];
                            }
                            if (rotationLineChange.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationLineChange.additional_rotation * 180) / Math.PI;
                            }
                            break;

                        case VelkaData.Rotation2d.axes_rotation_to_vector_in_plane rotationVectorChange:
                            line = "LOCS  " + S.surface[i].id + "  3";
                            line += direction_axis_to_string(rotationVectorChange.axis, S.surface[i].id);
                            line += "  0" + Environment.NewLine;
                            for (int j = 0; j < rotationVectorChange.vector.Length; j++)
                            {
                                line += "  " + rotationVectorChange.vector[j];
                            }
                            if (rotationVectorChange.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationVectorChange.additional_rotation * 180) / Math.PI;
                            }
                            break;

                        case VelkaData.Rotation2d.axes_rotation_to_vector_in_plane_defined_by_point rotationInPlaneChange:
                            line = "LOCS  " + S.surface[i].id + "  4";
                            line += direction_axis_to_string(rotationInPlaneChange.axis, S.surface[i].id);
                            line += "  0" + Environment.NewLine;
                            for (int j = 0; j < rotationInPlaneChange.coordinate_1.Length; j++)
                            {
                                line += "  " + rotationInPlaneChange.coordinate_1[j];
                            }
                            if (rotationInPlaneChange.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationInPlaneChange.additional_rotation * 180) / Math.PI;
                            }
                            break;

                        case VelkaData.Rotation2d.axes_rotation_to_vector_in_plane_normal_to_line rotationNodeLine:
                            line = "LOCS  " + S.surface[i].id + "  5";
                            line += direction_axis_to_string(rotationNodeLine.axis, S.surface[i].id);
                            line += "  0" + Environment.NewLine;
                            for (int j = 0; j < rotationNodeLine.coordinate_1.Length; j++)
                            {
                                line += "  " + rotationNodeLine.coordinate_1[j];
                            }
                            line += Environment.NewLine;
                            for (int j = 0; j < rotationNodeLine.coordinate_2.Length; j++)
                            {
                                line += "  " + rotationNodeLine.coordinate_2[j];
                            }
                            if (rotationNodeLine.additional_rotation != null)
                            {
                                line += Environment.NewLine;
                                line += "LOCR  " + S.surface[i].id + "    " + (rotationNodeLine.additional_rotation * 180) / Math.PI;
                            }
                            break;
                        default:
                            throw new Exception("Unknown rotation type : \"" + S.surface[i].geometry.axes_rotation.GetType().ToString() + "on surface id: " + S.surface[i].id + "\".");
                    }
                    // The record is completed and added as one entry, with any LOCR line already
                    // included.
                    line += Environment.NewLine;
                    List_line.Add(line);
                }
            }

            if (S.reverse_local_axis_on_surfaces.Count() > 0)
            {
                // Surfaces whose local axes are reversed are listed once in a single INVS record
                // after all surface macros.
                line = string.Format("{0,-5}", "INVS");
                for (int i = 0; i < S.reverse_local_axis_on_surfaces.Count(); i++)
                {
                    line += "    " + S.reverse_local_axis_on_surfaces[i];
                }
                line += Environment.NewLine;
                List_line.Add(line);
            }

            if (list_of_E2DW.Count() > 0)
            {
                // Surfaces collected for the variable-thickness element are written as one E2DW
                // record at the end of the surface section.
                line = string.Format("{0,-5}", "E2DW");
                for (int i = 0; i < list_of_E2DW.Count(); i++)
                {
                    line += "    " + list_of_E2DW[i];
                }
                line += Environment.NewLine;
                List_line.Add(line);
            }
        }

        private static string NurbsIndependentType(VelkaData.Surface s, ref int maxId)
        {
            // The counter is passed by ref, so each call moves the shared next-id forward and no
            // two independent NURBS surfaces get the same SURF id.
            maxId += 1;
            int newId = maxId;
            var line = string.Format("{0,-5}{1,5} ", "SURF", newId);
            var line2 = string.Format("{0,-5}{1,5} ", "MACR", s.id);

            line += "NRBS ";
            line += Environment.NewLine;
            // DIM gives the control-net size as rows and columns, followed by the degrees in u and
            // v.
            line += "           DIM    " + s.geometry.nurbs_matrix_dim.Item1 + "    " + s.geometry.nurbs_matrix_dim.Item2 + "    " + s.geometry.degree_u + "    " + s.geometry.degree_v;
            line += Environment.NewLine;
            line += "           KNOT1 ";
            for (int j = 0; j < s.geometry.knot_u.Length; j++)
            {
                line += "    " + s.geometry.knot_u[j];
            }
            line += Environment.NewLine;
            line += "           KNOT2 ";
            for (int j = 0; j < s.geometry.knot_v.Length; j++)
            {
                line += "    " + s.geometry.knot_v[j];
            }
            line += Environment.NewLine;

            if (s.geometry.nodes_nurbs.Count > 0)
            {
                line += "           MATRIX ";
                var counter = 0;
                // The flat control-node list is read row by row with a running index: for a 3 × 2
                // net, entries 0–5 fill three rows of two.
                for (int j = 0; j < s.geometry.nurbs_matrix_dim.Item1; j++)
                {
                    if (j > 0)
                    {
                        // Continuation rows are indented by eighteen spaces, matching the width of
                        // the indented MATRIX keyword line.
                        line += "                  ";
                    }
                    for (int k = 0; k < s.geometry.nurbs_matrix_dim.Item2; k++)
                    {
                        line += "    " + s.geometry.nodes_nurbs[counter];
                        counter += 1;
                    }
                    line += Environment.NewLine;
                }
            }
            // Weights use the same row-by-row layout as the control nodes, with sixteen-space
            // continuation rows matching the WGHT keyword width.
            if (s.geometry.nodes_weight.Length != 0)
            {
                line += "           WGHT ";
                var counter = 0;
                for (int j = 0; j < s.geometry.nurbs_matrix_dim.Item1; j++)
                {
                    if (j > 0)
                    {
                        line += "                ";
                    }
                    for (int k = 0; k < s.geometry.nurbs_matrix_dim.Item2; k++)
                    {
                        line += "    " + s.geometry.nodes_weight[counter];
                        counter += 1;
                    }
                    line += Environment.NewLine;
                }
            }


            // The macro for the original surface id refers to the new SURF id through PART and
            // then lists the boundary lines with reverse signs.
            line += line2 + "PART " + newId;
            for (int j = 0; j < s.geometry.lines.Count; j++)
            {
                string reverse = " ";
                if (s.geometry.lines_reverse.Contains(s.geometry.lines[j].id))
                {
                    reverse = "-";
                }
                line += "   " + reverse + s.geometry.lines[j].id;
            }
            line += Environment.NewLine;
            return line;
        }

        /// <summary>
        /// Create GEO Macros 3D
        /// </summary>
        /// <param name="S">Geometry solids</param>
        /// <param name="List_line">/// <param name="List_lines">Geo file line in string mode</param></param>
        private static void GEOMarcos3D(List<VelkaData.Solid> S, ref List<string> List_line, bool integrated_object, VelkaData.MeshSettings.Refinement refinement)
        {
            string line = "";
            int sold_count = S.Count();
            for (int i = 0; i < sold_count; i++)
            {
                string type = "SOLD";
                int SuurfCount = S[i].surface.Count();

                // A layered-mesh solid is written as CONG and needs a matching entry in
                // refinement.solids_layered; its definition surface is written first and the rest
                // follow.
                if (S[i].layered_mesh)
                {
                    type = "CONG";
                    if (SuurfCount > 0)
                    {
                        List<int> surface_ids2 = S[i].surface.Select(x => x.id).ToList();
                        var layer = refinement.solids_layered.Find(x => x.solid_id == S[i].id);
                        // Removing the definition surface from the id list prevents it from being
                        // written twice.
                        surface_ids2.Remove(layer.definition_surface);

                        line = String.Format("{0,-5}{1,5}", type, S[i].id);
                        line += "    " + layer.definition_surface;
                        foreach (var id in surface_ids2)
                        {
                            line += "    " + id;
                        }
                        line += Environment.NewLine;
                        List_line.Add(line);
                    }
                }
                else if (SuurfCount > 0)
                {
                    line = String.Format("{0,-5}{1,5}", type, S[i].id);
                    for (int j = 0; j < SuurfCount; j++)
                    {
                        line += "    " + S[i].surface[j].id;
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }

                // Integrated surfaces
                if ((S[i].integrated_surfaces.Count > 0) & (integrated_object))
                {
                    line = String.Format("{0,15}{1,5}", "SURF", "");
                    for (int j = 0; j < S[i].integrated_surfaces.Count; j++)
                    {
                        line += "    " + S[i].integrated_surfaces[j];
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }
                // Integrated lines
                if ((S[i].integrated_lines.Count > 0) & (integrated_object))
                {
                    line = String.Format("{0,15}{1,5}", "LINE", "");
                    for (int j = 0; j < S[i].integrated_lines.Count; j++)
                    {
                        line += "    " + S[i].integrated_lines[j];
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }
                // Integrated nodes
                if ((S[i].integrated_nodes.Count > 0) & (integrated_object))
                {
                    line = String.Format("{0,15}{1,5}", "NODE", "");
                    for (int j = 0; j < S[i].integrated_nodes.Count; j++)
                    {
                        line += "    " + S[i].integrated_nodes[j];
                    }
                    line += Environment.NewLine;
                    List_line.Add(line);
                }

                //Molding specific direction axis of the solid
                if (S[i].rotation != null)
                {
                    List_line.Add(specific_direction_3D(S[i].rotation, S[i].id));
                }

            }
        }

        /// <summary>
        /// array of integers for a specific direction. If the array rot. has only entered [0], Smix uses the entered value as a rotation angle.
        /// If more values ​​are entered, Smix sets the local axes of the finite element in the SxSySz coordinate system, which is defined by the second node group, the line group direction, or the plane vector.
        /// This may be necessary for asymmetric quadrangles, for example when re-numbering 3D finite elements.
        /// In most cases, the specific address can be omitted.
        /// rot.[0] = 0 local axes are
        /// x from node N1 to N2
        /// y to p. x and intersects with the center[P1 | P2 | P3 | P4]
        /// z to p. to x, y and intersects with the center[P1 | P2 | P3 | P4]
        /// rot.[0] = 1
        /// the two values ​​are not fundamentally different but on the grounds that the axes are transfered in a different way.
        /// It is not possible to compare the centers of the finite element, because the nodes are not in one plane.
        /// rot.[0] = 2 local axes are
        /// x parallel with a vector which is defined with help of the line[l1]
        /// y to p. x intersects in the center of the element.
        /// z to p. to x, y intersects in the center of the element.
        /// rot.[0] = 3 local axes are
        /// x parallel with a vector that is defined by the node [n1].
        /// y to p. x intersects in the center of the element.
        /// z to x, y intersects in the center of the element.
        /// rot.[0] = 4  local axes are
        /// x parallel with the vector which is defined by direcction vector [v8].
        /// y to p. x intersects in the center of the element.
        /// z to p. to x, y intersects in the center of the element.
        /// rot.[0] = 5 axes are
        /// x to p. with direction vector [v12]
        /// y to p. with direction vector [v13]
        /// z to p. to  x-y in the center of the surface.
        /// rot.[0] = 6 axes are
        /// x to p. with direction vector [v12]
        /// y to p. with direction vector [v13]
        /// z to p. to  x-y surface.
        /// </summary>
        private static string specific_direction_3D(VelkaData.Rotation3d rotation, int solid_id)
        {
            // Each case writes "LOC3", the solid id, the mode number 1 to 6 and the
            // axes-definition enum as a number, followed by its vectors, coordinates, curves or
            // surfaces.
            string line = string.Empty;
            switch (rotation)
            {
                case VelkaData.Rotation3d.solid_axes_rotation_two_vector type1:
                    line = "LOC3  " + solid_id + "  1  " + type1.axes_definition.GetHashCode() + Environment.NewLine;
                    for (int j = 0; j < type1.vector_1.Length; j++)
                    {
                        line += "  " + type1.vector_1[j];
                    }
                    line += Environment.NewLine;
                    for (int j = 0; j < type1.vector_2.Length; j++)
                    {
                        line += "  " + type1.vector_2[j];
                    }
                    break;

                case VelkaData.Rotation3d.solid_axes_rotation_point_and_vector type2:
                    line = "LOC3  " + solid_id + "  2  " + type2.axes_definition.GetHashCode() + Environment.NewLine;
                    for (int j = 0; j < type2.coordinate_1.Length; j++)
                    {
                        line += "  " + type2.coordinate_1[j];
                    }
                    line += Environment.NewLine;
                    for (int j = 0; j < type2.vector_1.Length; j++)
                    {
                        line += "  " + type2.vector_1[j];
                    }
                    break;

                case VelkaData.Rotation3d.solid_axes_rotation_two_point type3:
                    line = "LOC3  " + solid_id + "  3  " + type3.axes_definition.GetHashCode() + Environment.NewLine;
                    for (int j = 0; j < type3.coordinate_1.Length; j++)
                    {
                        line += "  " + type3.coordinate_1[j];
                    }
                    line += Environment.NewLine;
                    for (int j = 0; j < type3.coordinate_2.Length; j++)
                    {
                        line += "  " + type3.coordinate_2[j];
                    }
                    break;

                case VelkaData.Rotation3d.solid_axes_rotation_plane_curve type4:
                    line = "LOC3  " + solid_id + "  4  " + type4.axes_definition.GetHashCode() + Environment.NewLine;
                    for (int j = 0; j < type4.curves.Count; j++)
                    {
                        line += "  " + type4.curves[j];
                    }
                    break;

                case VelkaData.Rotation3d.solid_axes_rotation_general_curve type5:
                    line = "LOC3  " + solid_id + "  5  " + type5.axes_definition.GetHashCode() + Environment.NewLine;
                    for (int j = 0; j < type5.curves.Count; j++)
                    {
                        line += "  " + type5.curves[j];
                    }
                    break;

                case VelkaData.Rotation3d.solid_axes_rotation_surface type6:
                    // For the surface mode the surface ids follow on the same line instead of on a
                    // new one.
                    line = "LOC3  " + solid_id + "  6  " + type6.axes_definition.GetHashCode();
                    for (int j = 0; j < type6.surfaces.Count; j++)
                    {
                        line += "  " + type6.surfaces[j];
                    }
                    break;

                default:
                    // A rotation subtype with no case here stops generation, naming the solid id
                    // in the message.
                    throw new Exception("Unknown rotation type : \"" + rotation.GetType().ToString() + "on solid id: " + solid_id + "\".");
            }
            line += Environment.NewLine;
            return line;
        }


        /// <summary>
        /// Create GEO Hinges
        /// </summary>
        /// <param name="VD">Geometry dates</param>
        /// <param name="List_line">Geo file line in string mode</param>
        private static void GEOHinges(ref VelkaData VD, ref List<string> List_line)
        {
            // Hinges are written for beams and N-trusses; cables and springs are skipped, and any
            // other member type throws.
            int PrutSize = VD.members.member.Count();
            string line;
            for (int i = 0; i < PrutSize; i++)
            {
                if (VD.members.member[i] is VelkaData.Member_beam member)
                {
                    // A record is written only when at least one end has a hinge; -1 marks a
                    // hinged end and 0 a free one, e.g. member 4 with only a start hinge gives
                    // "CON0     4  -1   0".
                    if (member.start_hinge != null || member.end_hinge != null)
                    {
                        line = String.Format("CON0 {0,5}", VD.members.member[i].id);
                        if (member.start_hinge != null)
                        {
                            line += "  -1";
                        }
                        else
                        {
                            line += "   0";
                        }
                        if (member.end_hinge != null)
                        {
                            line += "  -1" + System.Environment.NewLine;
                        }
                        else
                        {
                            line += "   0" + System.Environment.NewLine;
                        }
                        List_line.Add(line);
                    }
                }
                else if (VD.members.member[i] is VelkaData.Member_TrussN truss)
                {
                    if (truss.start_hinge != null || truss.end_hinge != null)
                    {
                        line = String.Format("CON0 {0,5}", VD.members.member[i].id);
                        if (truss.start_hinge != null)
                        {
                            line += "  -1";
                        }
                        else
                        {
                            line += "   0";
                        }
                        if (truss.end_hinge != null)
                        {
                            line += "  -1" + System.Environment.NewLine;
                        }
                        else
                        {
                            line += "   0" + System.Environment.NewLine;
                        }
                        List_line.Add(line);
                    }
                }
                else if (VD.members.member[i] is VelkaData.Member_Cable || VD.members.member[i] is VelkaData.Member_Spring)
                {

                
                }
                else
                {
                    throw new Exception("Unknown member \"" + VD.members.member[i].GetType().ToString() + "\"!");
                }
            }
        }

        /// <summary>
        /// Create GEO contacts on nodes, lines, suraces and 3D objects
        /// </summary>
        /// <param name="VD">Geometry dates</param>
        /// <param name="List_line">/// <param name="List_lines">Geo file line in string mode</param></param>
        private static void GEOContacts(ref VelkaData VD, ref List<string> List_line)
        {
            // Solids in contacts are written here rather than with the other solids, each as CONT
            // or CONS depending on its contact subtype.
            if (VD.contacts.contact_solid.Count() != 0)
            {

                int solid_id = 0;
                string line = string.Empty;
                for (int i = 0; i < VD.contacts.contact_solid.Count(); i++)
                {
                    var contact = VD.contacts.contact_solid[i];
                    switch (contact)
                    {
                        case VelkaData.ContactSolidBySolid contactSolidSolid:
                            line = "CONT ";
                            solid_id = contactSolidSolid.solid.id;
                            line += "    " + contactSolidSolid.solid.id;
                            // CONT lists the first surface of surfaces1 first and then every other
                            // surface of the solid, skipping any with that same id.
                            line += "    " + contactSolidSolid.surfaces1[0].id;
                            for (int j = 0; j < contactSolidSolid.solid.surface.Count(); j++)
                            {

                                if (contactSolidSolid.surfaces1[0].id != contactSolidSolid.solid.surface[j].id)
                                {
                                    line += "    " + contactSolidSolid.solid.surface[j].id;
                                }
                            }
                            break;
                        case VelkaData.ContactSolidBySurfaces contactSolidSurface:
                            line = "CONS ";
                            solid_id = contactSolidSurface.solid.id;
                            line += "    " + contactSolidSurface.solid.id;
                            for (int j = 0; j < contactSolidSurface.surfaces1.Count(); j++)
                            {
                                line += "    " + contactSolidSurface.surfaces1[j].id;
                            }
                            // CONS writes the surfaces1 ids, a 0 separator, then the surfaces2
                            // ids.
                            line += "    0";
                            for (int j = 0; j < contactSolidSurface.surfaces2.Count(); j++)
                            {
                                line += "    " + contactSolidSurface.surfaces2[j].id;
                            }
                            break;

                        default:
                            throw new Exception("Unknown contact solid \"" + VD.contacts.contact_solid[i].GetType().ToString() + "\"!");

                    }
                    line += System.Environment.NewLine;
                    List_line.Add(line);

                    // GetSolidById is called with the id from the current contact, so the solid
                    // must exist in VD.solids.
                    VelkaData.Solid solid = VD.solids.GetSolidById(solid_id);
                    if (solid.rotation != null)
                    {
                        // The direction record is written under the solid id named in the
                        // CONT/CONS entry just written.
                        List_line.Add(specific_direction_3D(solid.rotation, solid_id));
                    }

                }
            }

            if (VD.contacts.node_releases.Count() != 0)
            {
                List<VelkaData.NodeRelease> node_contact = VD.contacts.node_releases;
                // All node release records build up in one string that is added as a single list
                // entry after the loop.
                string line = "";
                for (int i = 0; i < node_contact.Count(); i++)
                {
                    line += "REL1D";
                    line += "    " + node_contact[i].id;
                    line += "    " + node_contact[i].nodes[0].Value;
                    // The first node id is always written; the second only when present, since
                    // nodes holds nullable ids.
                    if (node_contact[i].nodes[1] != null)
                    {
                        line += "    " + node_contact[i].nodes[1].Value;
                    }
                    line += System.Environment.NewLine;
                    // RLS1, RLS2 and RLS3 list the released members, surfaces and solids, each
                    // written only when its list is not null.
                    if (node_contact[i].relesed_member != null)
                    {
                        line += "RLS1 ";
                        for (int j = 0; j < node_contact[i].relesed_member.Count(); j++)
                        {
                            line += "    " + node_contact[i].relesed_member[j].id;
                        }
                        line += System.Environment.NewLine;
                    }
                    if (node_contact[i].relesed_surface != null)
                    {
                        line += "RLS2 ";
                        for (int j = 0; j < node_contact[i].relesed_surface.Count(); j++)
                        {
                            line += "    " + node_contact[i].relesed_surface[j].id;
                        }
                        line += System.Environment.NewLine;
                    }
                    if (node_contact[i].relesed_solid != null)
                    {
                        line += "RLS3 ";
                        for (int j = 0; j < node_contact[i].relesed_solid.Count(); j++)
                        {
                            line += "    " + node_contact[i].relesed_solid[j].id;
                        }
                        line += System.Environment.NewLine;
                    }
                }
                List_line.Add(line);
            }


            if (VD.contacts.line_releases.Count() != 0)
            {
                List<VelkaData.LineRelease> lines_contact = VD.contacts.line_releases;
                string line = "";
                for (int i = 0; i < lines_contact.Count(); i++)
                {
                    line += "REL2D";
                    line += "    " + lines_contact[i].general_id;
                    line += "    " + lines_contact[i].lines[0].Value;
                    if (lines_contact[i].lines[1] != null)
                    {
                        line += "    " + lines_contact[i].lines[1].Value;
                    }
                    line += System.Environment.NewLine;
                    if (lines_contact[i].relesed_member != null)
                    {
                        line += "RLS1 ";
                        for (int j = 0; j < lines_contact[i].relesed_member.Count(); j++)
                        {
                            line += "    " + lines_contact[i].relesed_member[j].id;
                        }
                        line += System.Environment.NewLine;
                    }
                    if (lines_contact[i].relesed_surface != null)
                    {
                        line += "RLS2 ";
                        for (int j = 0; j < lines_contact[i].relesed_surface.Count(); j++)
                        {
                            line += "    " + lines_contact[i].relesed_surface[j].id;
                        }
                        line += System.Environment.NewLine;
                    }
                    if (lines_contact[i].relesed_solid != null)
                    {
                        line += "RLS3 ";
                        for (int j = 0; j < lines_contact[i].relesed_solid.Count(); j++)
                        {
                            line += "    " + lines_contact[i].relesed_solid[j].id;
                        }
                        line += System.Environment.NewLine;
                    }


                    #region LOCC2_lines
                    // Every line release gets a LOCC2 record, whether or not a rotation is set;
                    // with no one-dimensional rotation it is "ZPLUS    0".
                    line += "LOCC2    ";
                    line += lines_contact[i].general_id;
                    if (lines_contact[i].rotation != null && lines_contact[i].rotation is VelkaData.Rotation1d)
                    {
                        var rotation = lines_contact[i].rotation;
                        switch (rotation)
                        {
                            case VelkaData.RotationByNode node:
                                // Only the y and z axes are accepted for a node-defined rotation;
                                // they give PNTY and PNTZ with three coordinates and a trailing 0.
                                switch (node.axis)
                                {
                                    case VelkaData.direction.y:
                                        line += " PNTY   ";
                                        break;
                                    case VelkaData.direction.z:
                                        line += " PNTZ   ";
                                        break;
                                    default:
                                        throw new Exception("Unknown RotationByNode axis on linerelease \"" + lines_contact[i].id + "\"!");
                                }
                                line += " " + node.coordinates[0];
                                line += " " + node.coordinates[1];
                                line += " " + node.coordinates[2];
                                line += "    0";
                                break;
                            // An object-defined rotation writes SURF, the object id and 0.0.
                            case VelkaData.RotationByIdObject surface:
                                line += " SURF   ";
                                line += surface.id_object;
                                line += "    0.0";
                                break;
                            case VelkaData.RotationByAngle angle:
                                // The angle is stored in radians and written in degrees.
                                line += " ZPLUS    " + ((angle.angle * 180) / System.Math.PI);
                                break;
                            default:
                                throw new Exception("Unknown Rotation on linerelease \"" + lines_contact[i].id + "\"!");
                        }
                    }
                    else
                    {
                        line += " ZPLUS    0";
                    }
                    line += System.Environment.NewLine;
                    #endregion // LOCC2_lines
                }
                List_line.Add(line);
            }

            // Surface releases follow the same layout as node releases, with REL3D and up to two
            // surface ids.
            if (VD.contacts.surface_releases.Count() != 0)
            {
                List<VelkaData.SurfaceRelease> surface_contact = VD.contacts.surface_releases;
                string line = "";
                for (int k = 0; k < surface_contact.Count(); k++)
                {
                    line += "REL3D";
                    line += "    " + surface_contact[k].id;
                    line += "    " + surface_contact[k].surfaces[0].Value;
                    if (surface_contact[k].surfaces[1] != null)
                    {
                        line += "    " + surface_contact[k].surfaces[1].Value;
                    }
                    line += System.Environment.NewLine;
                    if (surface_contact[k].relesed_member != null)
                    {
                        line += "RLS1 ";
                        for (int j = 0; j < surface_contact[k].relesed_member.Count(); j++)
                        {
                            line += "    " + surface_contact[k].relesed_member[j].id;
                        }
                        line += System.Environment.NewLine;
                    }
                    if (surface_contact[k].relesed_surface != null)
                    {
                        line += "RLS2 ";
                        for (int j = 0; j < surface_contact[k].relesed_surface.Count(); j++)
                        {
                            line += "    " + surface_contact[k].relesed_surface[j].id;
                        }
                        line += System.Environment.NewLine;
                    }
                    if (surface_contact[k].relesed_solid != null)
                    {
                        line += "RLS3 ";
                        for (int j = 0; j < surface_contact[k].relesed_solid.Count(); j++)
                        {
                            line += "    " + surface_contact[k].relesed_solid[j].id;
                        }
                        line += System.Environment.NewLine;
                    }

                }
                List_line.Add(line);
            }

            if (VD.contacts.connection.Count() != 0)
            {
                // Only LineConnection items are written; other connection kinds in the collection
                // are skipped.
                List<VelkaData.LineConnection> connections = new List<VelkaData.LineConnection>();
                foreach (var item in VD.contacts.connection)
                {
                    if (item is VelkaData.LineConnection itemLine)
                    {
                        connections.Add(itemLine);
                    }
                }
                string line = "";
                for (int i = 0; i < connections.Count(); i++)
                {
                    // The connection kind picks the keyword: line-line, line-surface or
                    // surface-line; any other kind writes no keyword.
                    switch (connections[i].connection_typ)
                    {
                        case VelkaData.Connection.connection_type.line_line:
                            line += "REL2DLL";
                            break;
                        case VelkaData.Connection.connection_type.line_surface:
                            line += "REL2DLS";
                            break;
                        case VelkaData.Connection.connection_type.surface_line:
                            line += "REL2DSL";
                            break;
                    }
                    line += "  " + connections[i].general_id;
                    line += "    " + connections[i].master_object;
                    line += "    " + connections[i].slave_object;
                    // Master and slave part ranges are written only when both are present, two
                    // values each.
                    if (connections[i].master_part != null && connections[i].slave_part != null)
                    {
                        line += "    " + connections[i].master_part[0] + "    " + connections[i].master_part[1];
                        line += "    " + connections[i].slave_part[0] + "    " + connections[i].slave_part[1];
                    }
                    line += System.Environment.NewLine;

                    line += "LOCC2    ";
                    line += connections[i].general_id;

                    if (connections[i] == null)
                    {
                        line += System.Environment.NewLine;
                    }
                    else
                    {
                        var rotation = connections[i].rotation;
                        // A node-defined rotation writes PNT plus the uppercased axis and every
                        // coordinate; a rotation with no matching case, including none, writes
                        // "ZPLUS    0".
                        switch (rotation)
                        {
                            case VelkaData.RotationByAngle angle:
                                line += " ZPLUS    " + ((angle.angle * 180) / System.Math.PI);
                                break;
                            case VelkaData.RotationByNode node:
                                line += " PNT" + node.axis.ToString().ToUpper() + "  ";
                                for (int j = 0; j < node.coordinates.Length; j++)
                                {
                                    line += "  " + node.coordinates[j];
                                }
                                break;
                            case VelkaData.RotationByIdObject surface:
                                line += " SURF    " + surface.id_object;
                                break;
                            default:
                                line += " ZPLUS    0";
                                break;
                        }
                        line += System.Environment.NewLine;
                        
                    }
                }
                List_line.Add(line);
            }
        }


        /// <summary>
        /// Create DIV files on base of mesh settings.
        /// </summary>
        /// <param name="VD">Geometry dates.</param>
        /// <param name="input">File list to add.</param>
        public static void CreateDIV(VelkaData VD, Input input)
        {
            List<string> line = new List<string>();
            // The mesh settings write all DIV records themselves from the whole data set.
            VD.meshSettings.AddLinesToListDIV(line, VD);

            input.Files.AddFile(new FilesMy.File(VD.name + ".DIV", line));
        }

        public static void CreateDIV(string name, VelkaData.Discontinuity d, Input input)
        {
            List<string> lines = new List<string>();

            // The global division is a quarter of the discontinuity's element length: 0.2 gives
            // "GLOB    0      0.05".
            double empiric_constant = 4;
            double div_analysis = d.lenght_of_elements / empiric_constant;
            lines.Add("GLOB    0      " + div_analysis + System.Environment.NewLine);
            // The XFEM flag line is added after GLOB with no newline of its own.
            lines.Add("CF_XFEM    1");

            input.Files.AddFile(new FilesMy.File(name + ".DIV", lines));
        }

        /// <summary>
        /// Create DIV files on base of companion cross section mesh info.
        /// </summary>
        /// <param name="name">Name of RFEM or RSECTION task.</param>
        /// <param name="section_Geometry">Input information.</param>
        public static void CreateDIV(string name, VelkaData.Section_geometry section_Geometry, SolverMc.FilesMy input)
        {
            List<String> line = new List<string>();

            if (line.Count() > 0)
            {
                input.AddFile(new FilesMy.File(name + ".DIV", line));
            }
        }

        /// <summary>
        /// Writes a GLOB record with the given global size and appends the caller's extra lines
        /// after it unchanged, e.g. 0.5 gives "GLOB    0      0.5".
        /// </summary>
        public static void CreateDIV(string name, SolverMc.FilesMy files, List<string> Add_lines, double global_size)
        {
            List<string> line = new List<string>();

            line.Add("GLOB    0      " + global_size + System.Environment.NewLine);
            line.AddRange(Add_lines);

            files.AddFile(new FilesMy.File(name + ".DIV", line));
        }
    }
}
}
