/*
 * Supports a soil stiffness model on selected 2D macros, from the mesh edge data through to the
 * written input files. SoilinPreperData loads the mesh and the SMA file and keeps the macros whose
 * stored subsoil type matches the requested one. MarginElement2D splits each element of those
 * macros into edges and marks every edge shared by two elements, so the unmarked edges form the
 * outer boundary. PreperNodeDataPasternak chains those boundary edges into a loop and measures the
 * turn angle at each boundary node. CalculatePasternakC derives C1 and C2x per element from its
 * soil layers, optionally cut at a deformation depth. Soilin_call and ModifyPRO then rewrite the
 * PXDS, SUPX, SSTIF and PRO inputs and back up RSOIL results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolverM;
using SolverMc;

namespace SolverM
{
    /// <summary>
    /// Holds the contents of an SP file: a record count followed by that many three-value stiffness
    /// records; the static helpers below work on mesh, SMA and ISB data instead.
    /// </summary>
    public class FileSP
    {
        /// <summary>
        /// Taken from the first four bytes of the file and used as the number of records to read.
        /// </summary>
        public int number { get; private set; }
        public System.Collections.Generic.List<Data> data { get; private set; } = new System.Collections.Generic.List<Data>();

        /// <summary>
        /// Passes straight through to Data.TryRead, which does the byte parsing.
        /// </summary>
        public static bool TryRead(string folder_file, out FileSP read_data)
        {
            return Data.TryRead(folder_file, out read_data);
        }

        /// <summary>
        /// One stiffness record of three values, stored on disk as three 4-byte floats and widened
        /// to double here.
        /// </summary>
        public class Data
        {
            public double C1 { get; private set; }
            public double C2x { get; private set; }
            public double C2y { get; private set; }

            public Data() { }

            public Data(double C1, double C2x, double C2y)
            {
                this.C1 = C1;
                this.C2x = C2x;
                this.C2y = C2y;
            }
            /// <summary>
            /// Reads C1, C2x and C2y from three consecutive floats starting at start_index; the
            /// array must hold at least start_index + 12 bytes or BitConverter throws.
            /// </summary>
            public Data(byte[] array, int start_index = 0)
            {
                C1 = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                C2x = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                C2y = BitConverter.ToSingle(array, start_index);
                start_index += 4;
            }

            public static void Write(BinaryWriter br)
            {
            }

            public static void Read(BinaryWriter br)
            {
            }

            /// <summary>
            /// Layout is an Int32 count at offset 0, then records of 12 bytes from offset 4; for a
            /// count of 2 the records start at 4 and 16 and the file must be at least 28 bytes
            /// long.
            /// </summary>
            public static bool TryRead(string folder_file, out FileSP read_data)
            {
                bool ret = true;
                read_data = new SolverM.FileSP();
                byte[] data = SolverMc.Functions.ReadBinaryFile(folder_file, FileShare.ReadWrite);
                int start_index = 0;
                // Twelve bytes per record, one float each for C1, C2x and C2y.
                int delka_jednoho_elementu = 12;
                read_data.number = BitConverter.ToInt32(data, start_index);
                start_index += 4;
                // A count of zero or a negative count leaves the record list empty.
                if (read_data.number > 0)
                {
                    for (int i = 0; i < read_data.number; i++)
                    {
                        // Record i starts at 4 + i * 12, because start_index has already moved
                        // past the count.
                        read_data.data.Add(new SolverM.FileSP.Data(data, start_index + i * delka_jednoho_elementu));
                    }
                }
                return ret;
            }
        }


        /// <summary>
        /// Tato funkce vyhleda elementy, ktere jsou na hranici a pokud je jeden ze soused v pasternakovi je promenna sousedi nastavena na true
        /// </summary>
        public static void MarginElement2D(System.Collections.Generic.List<VelkaData.Mesh.Mto.Macro2d> list_macro_2d, VelkaData.Mesh mesh, out System.Collections.Generic.Dictionary<int, (System.Collections.Generic.List<Dataa> line, int Macro)> margin_elem)
        {
            margin_elem = new System.Collections.Generic.Dictionary<int, (System.Collections.Generic.List<Dataa>, int)>();
            #region Vyhledani vsech elementu na hranici pasternaka
            // Every element id from firstElem to lastElem, inclusive, of each macro gets one
            // entry; an element id that appears in two macros makes Add throw.
            for (int i = 0; i < list_macro_2d.Count; i++) // Vyhledani vsech elementu na hranici pasternaka
            {
                // pocet elementu uvnitr macra podoblasti
                var pocet_elem_macro = list_macro_2d[i].lastElem - list_macro_2d[i].firstElem + 1;
                // Element ids inside a macro are consecutive, so the id is firstElem plus the
                // offset j.
                for (int j = 0; j < pocet_elem_macro; j++)
                {
                    // id v STPX
                    int id_element = list_macro_2d[i].firstElem + j;
                    var element = mesh.GetElement2dNodes(id_element);
                    var margin = new System.Collections.Generic.List<Dataa>(4);
                    // Builds one edge per pair of adjacent nodes and closes the ring with the last
                    // and first node, so nodes [a, b, c, d] give edges (a,b), (b,c), (c,d) and
                    // (d,a).
                    for (int e = 0; e < element.Count; e++)
                    {
                        if (e != element.Count - 1) margin.Add(new Dataa(element[e], element[e + 1]));
                        else margin.Add(new Dataa(element[0], element[e])); // pokud se jedna o posledni tak vezme prvni a posledni uzel
                    }

                    // The macro id is kept with the edges so later steps can still tell which
                    // macro an element came from.
                    margin_elem.Add(id_element, (margin, list_macro_2d[i].macro));
                }
            }
            #endregion
            #region Vyhledani sousedu
            // Compares every edge of every element with every edge of every other element. Each
            // Dataa stores its smaller node first, so an edge matches its neighbour's copy
            // whatever direction the two elements list their nodes in.
            foreach (var dict1 in margin_elem)
            {
                foreach (var dict2 in margin_elem)
                {
                    if (dict1.Key != dict2.Key)
                    {
                        for (int i = 0; i < dict1.Value.line.Count; i++)
                        {
                            // An edge already paired is skipped, so each edge is marked by at most
                            // one match.
                            if (!dict1.Value.line[i].sousedi)
                            {
                                for (int y = 0; y < dict2.Value.line.Count; y++)
                                {
                                    if (!dict2.Value.line[y].sousedi)
                                        if (dict1.Value.line[i].node_1 == dict2.Value.line[y].node_1 && dict1.Value.line[i].node_2 == dict2.Value.line[y].node_2)
                                        {
                                            // Both copies are marked; edges still unmarked after
                                            // the loops lie on the outer boundary of the selected
                                            // macros.
                                            dict1.Value.line[i].ChangeSousedi();
                                            dict2.Value.line[y].ChangeSousedi();
                                        }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// An undirected edge between two mesh nodes, stored with the smaller id first so (5,3) and
        /// (3,5) have equal node fields.
        /// </summary>
        public class Dataa
        {
            public int node_1 { get; private set; }
            public int node_2 { get; private set; }
            /// <summary>
            /// False until another element is found to share this edge; false at the end means a
            /// boundary edge.
            /// </summary>
            public bool sousedi { get; private set; }

            public Dataa() { }

            public Dataa(int node_1, int node_2)
            {
                // When both ids are equal the else branch runs and stores the same value in both
                // fields.
                if (node_1 < node_2)
                {
                    this.node_1 = node_1;
                    this.node_2 = node_2;
                }
                else // [node_1 > node_2] v pripade rovnosti to nema vyznam resit
                {
                    this.node_1 = node_2;
                    this.node_2 = node_1;
                }
            }

            /// <summary>
            /// The only way to change the flag, and it can only go from false to true.
            /// </summary>
            public void ChangeSousedi()
            {
                this.sousedi = true;
            }
        }

        /// <summary>
        /// Gives every element id of the listed macros the same height; a null height returns an
        /// empty dictionary, and an element id listed twice makes Add throw.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, double> deformation_height(double? height, System.Collections.Generic.List<VelkaData.Mesh.Mto.Macro2d> list_macro_2d)
        {
            System.Collections.Generic.Dictionary<int, double> deformation_height = new System.Collections.Generic.Dictionary<int, double>();
            if (height != null)
            {
                for (int i = 0; i < list_macro_2d.Count; i++)
                {
                    // pocet elementu uvnitr macra podoblasti
                    var pocet_elem_macro = list_macro_2d[i].lastElem - list_macro_2d[i].firstElem + 1;
                    for (int j = 0; j < pocet_elem_macro; j++)
                    {
                        // id v STPX
                        int id_element = list_macro_2d[i].firstElem + j;
                        deformation_height.Add(id_element, (double)height);
                    }
                }
            }
            return deformation_height;
        }

        /// <summary>
        /// Returns true whenever it returns at all, because every failure here is an exception. The
        /// SMA file must hold one entry per 2D macro of the MTO mesh, and FileSMA.TryRead itself
        /// throws when that file is missing.
        /// </summary>
        public static bool SoilinPreperData(string WorkingFolder, string name, int type_suboil, out VelkaData.Mesh mesh, out System.Collections.Generic.List<VelkaData.Mesh.Mto.Macro2d> list_macro_2d, out System.Collections.Generic.Dictionary<int, (System.Collections.Generic.List<Dataa> line, int Macro)> margin_elem)
        {
            bool ret = true;
            string file_sma = System.IO.Path.Combine(WorkingFolder, name + ".SMA");
            string working_folder_mesh = WorkingFolder;
            // Reads mesh MTO
            mesh = VelkaData.Mesh.LoadMesh(working_folder_mesh, name);
            list_macro_2d = new System.Collections.Generic.List<VelkaData.Mesh.Mto.Macro2d>();
            // Reads SMA 
            FileSMA.TryRead(file_sma, out SolverM.FileSMA fileSma);
            // Velikost souboru SMA musi byt shodna ve velikosti se souborem MTO
            if (mesh.mto.macro2d.Count == fileSma.macro_2d.Count)
            {
                // Keeps only the macros whose stored subsoil type equals type_suboil; entries of 0
                // (no subsoil) match only a requested type of 0.
                foreach (var data in fileSma.macro_2d)
                {
                    if (data.Value == type_suboil) // Odpovida typu paternaku
                    {
                        list_macro_2d.Add(mesh.mto.GetMacro2d(data.Key));
                    }
                }
            }
            else
            {
                // Thrown when the SMA entry count differs from the number of 2D macros in the
                // mesh.
                throw new Exception("Fail soilin, diffrent size file MTO and SMA!");
            }
            // The edge data is built only for the macros selected above.
            MarginElement2D(list_macro_2d, mesh, out margin_elem);
            return ret;
        }

        /// <summary>
        /// Builds one FileSP0 record per element with an id above 0, keyed by element id. C1 is the
        /// series stiffness of the soil layers, and C2x comes from the same layers weighted by
        /// their compliance.
        /// </summary>
        public static FileSP0 CalculatePasternakC(FileISB fileISB, System.Collections.Generic.Dictionary<int, double> height_deformation)
        {
            var pasternak_data = new FileSP0();
            for (int i = 0; i < fileISB.sondy_teziste.Values.Count; i++) // Projedu vsechny elementy 
            {
                var element_data = fileISB.sondy_teziste.Values.ToList()[i];
                // Ids of 0 or below are skipped and get no record.
                if (element_data.id > 0) // Odstranuje pocatek
                {
                    #region Globalni konstanty svazane s elementem
                    double C1 = 0;
                    double C2x = 0;
                    double H = double.NaN;
                    // When a height dictionary is given, each element must have an entry or this
                    // throws; with no dictionary H stays NaN and every layer is kept.
                    if (height_deformation != null)
                    {
                        // Element ma omezeni deformaci
                        if(!height_deformation.TryGetValue(element_data.id, out H)) throw new Exception("Fail pasterna, missing deformation_height on elem_id :" + element_data.id + "!");
                    }
                    #endregion

                    #region Vypocet C1 a C2x

                    #region Zjisteni zda je cela tuhost zeminy v deform meze
                    double sum = 0;
                    var ming = new System.Collections.Generic.List<double>();
                    int number_layers = element_data.geotechnical_data.Count;
                    System.Collections.Generic.List<double> z_ulozeno = new System.Collections.Generic.List<double>(number_layers);
                    // Cuts the layers at depth H: a layer whose bottom lies at or above H is kept
                    // whole, the layer crossing H keeps only its part above H, and deeper layers
                    // are dropped. With thicknesses 2, 3, 4 and H = 4 the kept thicknesses are 2
                    // and 2.
                    for (int d = 0; d < number_layers; d++)
                    {
                        sum += element_data.geotechnical_data[d].Z;
                        if (double.IsNaN(H) || sum <= H)
                        {
                            z_ulozeno.Add(element_data.geotechnical_data[d].Z);
                        }
                        else if (sum - element_data.geotechnical_data[d].Z < H)
                        {
                            z_ulozeno.Add(element_data.geotechnical_data[d].Z - (sum - H));
                        }
                    }

                    // From here on only the kept layers count; they are the first entries of
                    // geotechnical_data, so index o still picks the matching material.
                    number_layers = z_ulozeno.Count;
                    for (int o = 0; o < number_layers; o++)
                    {
                        // CMat is 1-based, so 1 selects material[0].
                        var material = fileISB.material[element_data.geotechnical_data[o].CMat - 1];
                        // Edef(1-μ)/((1+μ)(1-2μ)) divided by the layer thickness is that layer's
                        // stiffness, and ming stores its inverse. For two layers with E of 10 and
                        // 40, ming holds 0.1 and 0.025.
                        double E = ((material.Edef * (1 - material.Mi)) / ((z_ulozeno[o]) * (1 + material.Mi) * (1 - 2 * material.Mi)));
                        ming.Add(1 / E);
                    }
                    // Springs in series: in the example above C1 = 1 / 0.125 = 8. When no layer is
                    // kept the sum is 0 and C1 becomes infinity.
                    C1 = 1 / ming.Sum();
                    #endregion

                    #region Jednotlive tuhosti
                    var stiffness_z = new System.Collections.Generic.List<double>();
                    for (int o = 0; o < number_layers; o++)
                    {
                        var material = fileISB.material[element_data.geotechnical_data[o].CMat - 1];

                        double x = 0;
                        // x adds the compliance of this layer and of every kept layer below it,
                        // and y is the same sum without this layer.
                        for (int iter = o; iter < number_layers; iter++)
                        {
                            x += ming[iter];
                        }

                        double y = x - ming[o];

                        // For a single layer y is 0 and x is its compliance m, so this term is
                        // Edef·z/(1+μ)·m².
                        double C2x_z = ((material.Edef * z_ulozeno[o]) / (1 + material.Mi)) * (x * x + x * y + y * y);
                        stiffness_z.Add(C2x_z);
                    }
                    #endregion

                    // Continuing that single-layer case, C1 = 1/m and C2x = (1/m)²/6 ·
                    // Edef·z/(1+μ)·m² = Edef·z/(6(1+μ)).
                    C2x = C1 * C1 / 6 * stiffness_z.Sum();
                    #endregion

                    // The constructor takes (C1, C2x, C2y); C2x serves both shear directions.
                    pasternak_data.elem_stiffness_soil.Add(element_data.id, new FileSP0.Data(C1, C2x, C2x));
                }
            }

            return pasternak_data;
        }

        /// <summary>
        /// Finds the first entry of lines whose node list contains both ids, in any positions, then
        /// returns the line_table key whose value is that entry's index. Returns 0 when no line
        /// contains both nodes or when no key maps to that index.
        /// </summary>
        public static int LineIdByTwoNodes(int node_id_1, int node_id_2, System.Collections.Generic.Dictionary<int, int> line_table, System.Collections.Generic.List<System.Collections.Generic.List<int>> lines)
        {
            int line_id = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                if(lines[i].Any(x => x == node_id_1))
                    if(lines[i].Any(x => x == node_id_2))
                    {
                        foreach (var dat in line_table)
                        {
                            if (dat.Value == i)
                            {
                                line_id = dat.Key;
                                break;
                            }
                        }
                        break;
                    }
            }
            return line_id;
        }

        /// <summary>
        /// Turns the unshared edges into an ordered boundary loop and returns the nodes where the
        /// boundary turns, each with its signed angle in degrees. positive_angle_is_inner is
        /// decided from the first corner that can be checked against its owning element.
        /// </summary>
        public static void PreperNodeDataPasternak(VelkaData.Mesh mesh, System.Collections.Generic.Dictionary<int, (System.Collections.Generic.List<Dataa> line, int Macro)> margin_elem, out bool positive_angle_is_inner, out System.Collections.Generic.List<(int node_id, double angle)> node_angle)
        {
            positive_angle_is_inner = true;
            node_angle = new System.Collections.Generic.List<(int node_id, double angle)>();

            System.Collections.Generic.List<int> segment_nodes = new System.Collections.Generic.List<int>();
            System.Collections.Generic.Dictionary<(int node_id_1, int node_id_2), (int elem_id, int line_id)> segments = new System.Collections.Generic.Dictionary<(int, int), (int, int)>();
            
            System.Collections.Generic.Dictionary<int, int> line_table = mesh.lin.line_table;
            System.Collections.Generic.List<System.Collections.Generic.List<int>> lines = mesh.lin.lines;
            #region Svazani elementu M2 a Line (na hranicy) kvuli smeru vnitrnich ramence troj-uhelniku
            foreach (var dict2 in margin_elem)
            {
                for (int i = 0; i < dict2.Value.line.Count; i++)
                {
                    // Only boundary edges become segments, keyed by their ascending node pair with
                    // the owning element and mesh line id.
                    if (!dict2.Value.line[i].sousedi)
                    {
                        int line_id = LineIdByTwoNodes(dict2.Value.line[i].node_1, dict2.Value.line[i].node_2, line_table, lines);
                        segments.Add((dict2.Value.line[i].node_1, dict2.Value.line[i].node_2), (dict2.Key, line_id));
                    }
                }
            }
            // Starts the chain from the first segment, which needs at least one boundary edge;
            // with none, First() throws.
            segment_nodes.Add(segments.First().Key.node_id_1);
            segment_nodes.Add(segments.First().Key.node_id_2);
            // Each pass appends the other end of a segment that touches the current last node and
            // adds a node not yet in the chain. The loop expects the boundary edges to form one
            // closed ring, which has as many nodes as edges.
            while (segment_nodes.Count != segments.Count)
            {
                foreach (var dat in segments)
                {
                    if (!segment_nodes.Contains(dat.Key.node_id_2) && dat.Key.node_id_1 == segment_nodes.Last())
                    {
                        segment_nodes.Add(dat.Key.node_id_2);
                        break;
                    }
                    else if (!segment_nodes.Contains(dat.Key.node_id_1) && dat.Key.node_id_2 == segment_nodes.Last())
                    {
                        segment_nodes.Add(dat.Key.node_id_1);
                        break;
                    }
                }
            }

            // Repeats the first two nodes so the triplets wrap around: [a, b, c, d] becomes [a, b,
            // c, d, a, b] and gives angles at b, c, d and a.
            segment_nodes.Add(segments.First().Key.node_id_1);
            segment_nodes.Add(segments.First().Key.node_id_2);
            #endregion

            System.Collections.Generic.List<double> angels = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<bool> positive_angle_is_inne = new System.Collections.Generic.List<bool>();
            for (int i = 0; i < segment_nodes.Count - 2; i++)
            {
                double[] coordinat_1 = mesh.GetNodeCoordinate(segment_nodes[i], true);
                double[] coordinat_2 = mesh.GetNodeCoordinate(segment_nodes[i + 1], true);
                double[] coordinat_3 = mesh.GetNodeCoordinate(segment_nodes[i + 2], true);
                // vypocet uhlu mezi uzly 1, 2 a 3
                double dx1 = coordinat_1[0] - coordinat_2[0];
                double dy1 = coordinat_1[1] - coordinat_2[1];
                double dx2 = coordinat_3[0] - coordinat_2[0];
                double dy2 = coordinat_3[1] - coordinat_2[1];
                // Takes the difference of the directions from the middle node to its two
                // neighbours, in degrees, moved into [0, 360) and then shifted by 180 so that a
                // straight run gives 0. For (0,0), (1,0), (2,0) this is 180 - 0 - 180 = 0; for
                // (0,0), (1,0), (1,1) it is 180 - 90 - 180 = -90.
                double angle = (Math.Atan2(dy1, dx1) - Math.Atan2(dy2, dx2)) * 360.0 / (2.0 * Math.PI);
                if (angle < 0) { angle += 360; }
                angels.Add(angle - 180);
            }
            #region Urci zda je nemulovy uhel vnutri mezi jednotlivyma prvkama
            for (int i = 0; i < angels.Count; i++)
            {
                // Straight nodes carry no direction information and are passed over.
                if (angels[i] != 0)
                {
                    int node_1 = segment_nodes[i];
                    int node_2 = segment_nodes[i + 1];
                    int node_3 = segment_nodes[i + 2];
                    // Orders the pair ascending so it matches the segment keys.
                    if (node_1 > node_2)
                    {
                        node_1 = segment_nodes[i + 1];
                        node_2 = segment_nodes[i];
                    }
                    if (segments.TryGetValue((node_1, node_2), out var value_segment))
                    {
                        // Checks whether the element that owns the segment also contains the next
                        // node of the chain, and sets the flag from that and the sign of the
                        // angle; the break keeps only the first corner that was decided.
                        if (mesh.GetElement2dNodes(value_segment.elem_id).Any(x => x == node_3))
                        {
                            if (angels[i] > 0) positive_angle_is_inner = true;
                            else positive_angle_is_inner = false;
                        }
                        else
                        {
                            if (angels[i] > 0) positive_angle_is_inner = false;
                            else positive_angle_is_inner = true;
                        }
                        positive_angle_is_inne.Add(positive_angle_is_inner);
                        break;
                    }
                }
            }
            #endregion
            // Only turning nodes are reported; each entry is the middle node of its triplet.
            for (int i = 0; i < angels.Count; i++)
            {
                if (angels[i] != 0) node_angle.Add((segment_nodes[i + 1], angels[i]));
            }

        }

        /// <summary>
        /// Replaces the whole first line that contains SOILITER with "SOILITER = " and the
        /// iteration number. If no line matches, the file is written back unchanged. Always returns
        /// true; read and write errors surface as exceptions.
        /// </summary>
        public static bool ModifyPRO(string WorkingFolder, int iter, string name)
        {
            bool ret = true;
            var file_path = Path.Combine(WorkingFolder, name + ".PRO");
            string[] all_lines = System.IO.File.ReadAllLines(file_path);

            for (int i = 0; i < all_lines.Count(); i++)
            {
                if (all_lines[i].Contains("SOILITER"))
                {
                    all_lines[i] = "SOILITER = " + iter;
                    break;
                }
            }
            System.IO.File.WriteAllLines(file_path, all_lines);

            return ret;
        }

        /// <summary>
        /// Runs one soil support step: it reads the SP0 stiffness, writes the modified PXDS, SUPX
        /// and SSTIF through one FilesMy instance and copies the current RSOIL results. Returns a
        /// one-element list that holds true when the method completes.
        /// </summary>
        public static System.Collections.Generic.List<bool> Soilin_call(string WorkingFolder, string name, string ext, System.Collections.Generic.List<VelkaData.Mesh.Mto.Macro2d> list_macro_2d, VelkaData.Mesh mesh, 
            FileSUPX fileSUPX_orig, System.Collections.Generic.Dictionary<int, (System.Collections.Generic.List<Dataa> line, int Macro)> margin_elem, int number_iter, 
            System.Collections.Generic.List<double> c_default_value, bool konec_vypoctu)
        {
            konec_vypoctu = false;
            System.Collections.Generic.List<bool> is_created_file = new System.Collections.Generic.List<bool>(1)
            { false };
            #region file_name
            string file_name_SP0 = name + ".SP0";
            string file_name_PXDS = name + ".PXDS" + ext;
            string file_name_SUPX = Path.Combine(WorkingFolder, name + ".SUPX" + ext);
            string file_name_SSTIF = name + ".SSTIF";
            string name_file_add = "soil_origin";

            #endregion

            var fileSSTIF = new FileSSTIF();
            var input = new SolverMc.FilesMy(WorkingFolder);
            // Imput data Pasternak C1 a C2x
            FileSP0.Data.TryRead(WorkingFolder, file_name_SP0, out var fileSP0);
            // Modify PXDS
            FilPXDS.TryModifySubsoilSoil(WorkingFolder, file_name_PXDS, name_file_add, fileSP0, list_macro_2d, input, 5, c_default_value);
            // Modify SUPX
            var fileSUPX = VelkaData.DeepClone(fileSUPX_orig);
            // Only the deep clone is changed by reference; fileSUPX_orig is passed alongside it.
            // The fileSSTIF instance is passed in here and written afterwards.
            FileSUPX.TryAddSoilinSupports(ref fileSUPX, fileSUPX_orig, fileSSTIF, mesh, margin_elem, fileSP0, list_macro_2d);
            FileSUPX.TryWrite(fileSUPX, WorkingFolder, file_name_SUPX, name_file_add, input, 5);
            // Modify SSTIF
            FileSSTIF.TryWrite(fileSSTIF, file_name_SSTIF, input, 5);
            #region Backup of RSOIL files
            // Searches subfolders too and copies each file to its own name plus a two-digit
            // iteration, so A.RSOIL with number_iter 3 becomes A.RSOIL03. File.Copy throws if that
            // copy already exists.
            foreach (string file in Directory.GetFiles(WorkingFolder, "*.RSOIL", SearchOption.AllDirectories).ToList()) //vypise i do podslozek
            {
                File.Copy(file, file + number_iter.ToString("D2"));
            }
            #endregion
            is_created_file[0] = true;
            return is_created_file;
        }
    }
}
