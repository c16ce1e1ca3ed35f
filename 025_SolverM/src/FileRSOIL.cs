/*
 * Turns each entry of FileISB.sondy_teziste into a column of soil layer rows with cumulative
 * vertical stress, derives Boussinesq influence coefficients between elements, and serializes the
 * columns to a binary file with a 64-int header. TryCreateInput fills elem_soil; TryCalcCoef reads
 * elem_soil and fills elem_coeff and elements_distance; TryWrite reads elem_soil, summaS and
 * summa. Row depths are measured from the element's own z coordinate, and each row carries the
 * stress reached at its depth. TryWrite builds the body in memory, filling header_array with each
 * section's count, record size and start offset as it goes, and writes the header last at offset
 * 0.
 */
using Newtonsoft.Json;
using Serilog;
using SolverMc;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;

namespace SolverM
{
    /// <summary>
    /// Model konstrukce
    /// # read method from WindowsGUI\DX_GL_OpenTK_model\Read_File_SX0.cs = DX_GL_SinglePassInstancing.Read_sx0()
    /// </summary>
    public class FileRSOIL
    {
        /// <summary>
        /// Replaces a zero Delka in TryCreateInput, signed by axis direction, so the surface row's
        /// starting stress Delka * Gama is not zero.
        /// </summary>
        public const double eps_min = 0.000000005;

        // Hlavička souboru
        public int[] header_array = new int[64];

        /// <summary>
        /// Written by TryWrite as the first float of the SUMA section; nothing in this class
        /// assigns it.
        /// </summary>
        public double summaS { get; set; }
        /// <summary>
        /// Written as the second float of the SUMA section, right after summaS.
        /// </summary>
        public double summa { get; set; }

        // Data pro jednotlivé uzly konstrukce
        // key [elem.id]
        public Dictionary<int, Data> elem_soil { get; private set; } = new Dictionary<int, Data>();
        // key [elem.id]
        public Dictionary<int, List<(double hi, List<(int elem_id, double matice)>)>> elem_coeff { get; private set; } = new Dictionary<int, List<(double hi, List<(int elem_id, double matice)>)>>();
        // (smallest elem.id, larger elem.id)
        public Dictionary<(int, int), double> elements_distance { get; private set; } = new Dictionary<(int, int), double>();
        /// <summary>
        /// Vstupuje do nej už hotový FileSB po AutoSigmaZMin a ResolveExcavation
        /// boolean in_meters; false pro "SI stupnice", m, N
        /// boolean in_t_kN; false pro "aditivni stupnice" cm, kg, 
        /// </summary>
        public static bool TryCreateInput
            (
                FileISB fileISB,
                out FileRSOIL fileRsoil,
                double heigth_layer_max = 0.4,
                bool global_axis_z_down = true
            )
        {
            // Nothing below sets this flag, so a run that finishes returns false.
            bool error = false;
            // A new object each call, so elem_soil starts empty for this run.
            fileRsoil = new FileRSOIL();

            foreach (var sondy in fileISB.sondy_teziste)
            {
                List<DataLayer> layers = new List<DataLayer>();

                // With zero entries no rows are added, and the later layers.Last() call throws
                // InvalidOperationException.
                int poc_class = sondy.Value.geotechnical_data.Count;
                // Its absolute value becomes Delka, which is subtracted from every layer boundary
                // Z so depths are measured from the element.
                double DN_Z = sondy.Value.coordinate[2];
                // Reference level for depths, fixed at 0, so a row's H equals its boundary point.
                double z_elem = 0;
                double elev_diff_top = 0;
                double elev_diff_down = 0;
                // With the other three terms zero this reduces to |DN_Z|; for example DN_Z = 1.2
                // gives Delka 1.2, and a first layer with Z = 3.0 ends at depth 1.8.
                double Delka = Math.Abs(DN_Z - z_elem + elev_diff_top + elev_diff_down);
                // Running stress shared by the outer loop and deleni_vrstvy; each new row adds
                // (its H minus the previous row's H) times its unit weight.
                double Sigma_or_s = 0;

                // Splits one geotechnical layer from bod_h to bod_d into rows. Z1Vody is inserted
                // as a break point when it lies strictly inside, and in Calculate mode every
                // interval is cut into equal pieces no taller than heigth_layer_max. It appends to
                // layers and advances Sigma_or_s, so the row at bod_h must already be in layers
                // before the call.
                void deleni_vrstvy(double bod_h, double bod_d, FileISB.Material_data mat, double max_h_layer, bool posledni_vrstva)
                {
                    var body_vrstva_z = new List<double>();
                    body_vrstva_z.Add(bod_h);
                    // Strict comparisons keep a water level equal to either boundary from creating
                    // a zero-height interval; the test is mirrored when z points up.
                    if (global_axis_z_down ? (bod_h < sondy.Value.Z1Vody && bod_d > sondy.Value.Z1Vody) : (bod_h > sondy.Value.Z1Vody && bod_d < sondy.Value.Z1Vody))
                    {
                        body_vrstva_z.Add(sondy.Value.Z1Vody);
                    }
                    body_vrstva_z.Add(bod_d);
                    var nove_body_vrstvy = new List<double>();
                    if (fileISB.pasternak_deformation_type == FileISB.e_type.Calculate)
                    {
                        for (int i = 0; i < body_vrstva_z.Count - 1; i++)
                        {
                            double rozdil = Math.Abs(body_vrstva_z[i] - body_vrstva_z[i + 1]);
                            // Example: an interval of 1.0 with heigth_layer_max 0.4 gives
                            // ceil(2.5) = 3 pieces of 0.333, adding interior points 0.333 and
                            // 0.667; a zero interval gives 0 pieces and adds nothing.
                            int pocet_segmentu = (int)Math.Ceiling(rozdil / heigth_layer_max);
                            // The signed step lets the same code cut intervals running in either
                            // direction.
                            double novy_rozdil = (body_vrstva_z[i + 1] - body_vrstva_z[i]) / pocet_segmentu;

                            for (int j = 1; j < pocet_segmentu; j++)
                            {
                                nove_body_vrstvy.Add(body_vrstva_z[i] + (novy_rozdil * j));
                            }
                        }
                    }
                    body_vrstva_z.AddRange(nove_body_vrstvy);
                    // Sorting merges interior points with the end points into depth order, so each
                    // stress increment below uses the row directly above.
                    body_vrstva_z.Sort();


                    if (!global_axis_z_down)
                    {
                        // With z pointing up, depth decreases downward, so the list is reversed to
                        // run from top to bottom.
                        body_vrstva_z.Reverse();
                    }

                    if (!posledni_vrstva)
                    {
                        // Every layer but the last drops its bottom point, because the next
                        // iteration adds that boundary as its own row carrying both materials'
                        // coefficients.
                        body_vrstva_z.Remove(body_vrstva_z.Last());
                    }
                    // Starting at 1 skips the top point, which already exists as the row added
                    // before this call.
                    for (int i = 1; i < body_vrstva_z.Count; i++)
                    {
                        // z_elem is 0, so vyska is the point itself.
                        double vyska = body_vrstva_z[i] - z_elem;
                        // Gama above Z1Vody, GamaV at or below it, judged at the row's bottom
                        // point.
                        double gamma = global_axis_z_down ? body_vrstva_z[i] < sondy.Value.Z1Vody ? mat.Gama : mat.GamaV : body_vrstva_z[i] > sondy.Value.Z1Vody ? mat.Gama : mat.GamaV;
                        // Example: previous row at H 0.5, this row at 0.9 and gamma 18 add 0.4 *
                        // 18 = 7.2 to Sigma_or_s.
                        Sigma_or_s += (vyska - layers.Last().H) * gamma;
                        // Above and below stresses are equal here because both sides of an
                        // interior row lie in one material.
                        layers.Add(new DataLayer(vyska, mat.Edef, mat.Mi, gamma, mat.MSouc, Sigma_or_s, Sigma_or_s * mat.MSouc, Sigma_or_s * mat.MSouc));
                    }
                }
                for (int i = 0; i < poc_class; i++)
                {
                    FileISB.Data_Geotechnical_layer gl_data = sondy.Value.geotechnical_data[i];
                    // CMat counts from 1, hence the minus one when indexing material.
                    FileISB.Material_data mat = fileISB.material[gl_data.CMat - 1];

                    double bod_down = gl_data.Z;
                    double bod_horni = gl_data.Z;
                    bool relox;
                    if (!global_axis_z_down)
                    {
                        relox = z_elem > DN_Z;
                    }
                    else
                    {
                        relox = z_elem < DN_Z;
                    }
                    // Delka lives outside the layer loop, so once replaced the small value holds
                    // for the remaining layers of this entry.
                    if (Delka == 0)
                    {
                        Delka = global_axis_z_down ? eps_min : -eps_min;
                    }
                    // The first layer begins with a surface row at H 0 and spans from 0 down to
                    // its own Z minus Delka.
                    if (i == 0)
                    {
                        // Overburden above the element; for example Delka 1.2 and Gama 19 give a
                        // starting stress of 22.8.
                        Sigma_or_s = Delka * mat.Gama;
                        // Unit weight for the surface row, chosen by where z_elem lies relative to
                        // Z1Vody.
                        double gama = global_axis_z_down ? (z_elem < sondy.Value.Z1Vody ? mat.Gama : mat.GamaV) : (z_elem > sondy.Value.Z1Vody ? mat.Gama : mat.GamaV);
                        layers.Add(new DataLayer(0, mat.Edef, mat.Mi, gama, mat.MSouc, Sigma_or_s, Sigma_or_s * mat.MSouc, Sigma_or_s * mat.MSouc));
                        bod_horni = 0;
                        bod_down = gl_data.Z - Delka;
                    } else
                    {
                        // Later layers first add the boundary row at the previous layer's bottom:
                        // its stress grows with the upper material's weight, Sigma_nad uses the
                        // upper MSouc and Sigma_pod the lower MSouc.
                        FileISB.Data_Geotechnical_layer gl_data_old = sondy.Value.geotechnical_data[i - 1];
                        FileISB.Material_data mat_old = fileISB.material[gl_data_old.CMat - 1];

                        double gammaa = global_axis_z_down ? (z_elem < sondy.Value.Z1Vody ? mat_old.Gama : mat_old.GamaV) : (z_elem > sondy.Value.Z1Vody ? mat_old.Gama : mat_old.GamaV);
                        // Depth of the shared boundary, relative to the element like every other
                        // row.
                        double vyska = gl_data_old.Z - Delka - z_elem;
                        Sigma_or_s += (vyska - layers.Last().H) * gammaa;
                        layers.Add(new DataLayer(vyska, mat_old.Edef, mat_old.Mi, gammaa, mat_old.MSouc, Sigma_or_s, Sigma_or_s * mat_old.MSouc, Sigma_or_s * mat.MSouc));
                        bod_horni = gl_data_old.Z - Delka;
                        bod_down = gl_data.Z - Delka;
                    }
                    // Only the last layer keeps its bottom point as a row, which fixes the deepest
                    // H of the column.
                    deleni_vrstvy(bod_horni, bod_down, mat, heigth_layer_max, i == poc_class - 1);
                }
                // set deformation_depth for pasternak
                double hloubka_poslediniho_elem_paste = layers.Last().H;
                // In InputDepth mode a non-zero value from deformation_depth replaces the deepest
                // H; TryGetValue yields 0 for a missing key, so missing and zero entries both keep
                // the computed depth.
                if(fileISB.pasternak_deformation_type == FileISB.e_type.InputDepth)
                {
                    fileISB.deformation_depth.TryGetValue(sondy.Key, out double modif_hloubka_poslediniho_elem_paste);
                    if(modif_hloubka_poslediniho_elem_paste != 0)
                    {
                        hloubka_poslediniho_elem_paste = modif_hloubka_poslediniho_elem_paste;
                    }
                }


                // Stored with h_vykop 0 under the entry's key; Add throws if that key is already
                // present.
                fileRsoil.elem_soil.Add(sondy.Key, new Data(sondy.Key, sondy.Value.coordinate, 0, layers, hloubka_poslediniho_elem_paste));
            }


            return error;
        }

        /// <summary>
        /// For each element with a positive key and each of its rows, collects the influence
        /// coefficient of every positive-key element at that row's depth, and stores each pairwise
        /// distance once. Work grows with the square of the element count times the rows. It needs
        /// elem_soil from TryCreateInput, and a second call on the same object throws from
        /// elem_coeff.Add.
        /// </summary>
        public static bool TryCalcCoef(FileRSOIL fileRsoil, SortedDictionary<int, double> elem_area)
        {
            bool error = false;

            // zacyklím přes elementy, volám příslušné metody
            foreach (var elem in fileRsoil.elem_soil)
            {
                // Keys of zero or below are left out both as targets and as sources.
                if (elem.Key > 0)
                {
                    var hi_mat = new List<(double hi, List<(int elem_id, double matice)>)>();
                    for (int i = 0; i < elem.Value.layers.Count; i++)
                    {
                        List<(int elem_id, double matice)> coeffs = new List<(int elem_id, double matice)>();

                        foreach (var el in fileRsoil.elem_soil)
                        {
                            if (el.Key > 0)
                            {
                                double coeff = 0;
                                int min_ID, max_ID;
                                // Absolute offsets make the coefficient independent of which side
                                // the other element lies on in x and y.
                                coeff = FileISB.SigmaCoefI_Boussinesq(Math.Abs(elem.Value.coordinate[0] - el.Value.coordinate[0]), Math.Abs(elem.Value.coordinate[1] - el.Value.coordinate[1]), elem.Value.layers[i].H);
                                // The surface row (i == 0) gets 1 for the element itself and 0 for
                                // all others, so load at depth 0 stays on its own element; deeper
                                // rows take the Boussinesq value.
                                coeffs.Add((el.Key, i == 0 ? (elem.Key == el.Key ? 1 : 0) : coeff));

                                // The pair is ordered smallest key first, so (3, 7) and (7, 3)
                                // share one entry; the self pair (k, k) is stored too.
                                min_ID = elem.Key;
                                max_ID = el.Key;
                                if (min_ID > max_ID)
                                {
                                    min_ID = el.Key;
                                    max_ID = elem.Key;
                                }
                                // The ContainsKey check computes each pair's distance on its first
                                // visit only, not once per row.
                                if (!fileRsoil.elements_distance.ContainsKey((min_ID, max_ID)))
                                {
                                    var tvar = Functions.CalcDistance(el.Value.coordinate, elem.Value.coordinate, horizontal: true, z_coord: true);
                                    fileRsoil.elements_distance.Add((min_ID, max_ID), tvar);
                                }
                            }
                        }

                        // Each entry pairs a row depth H with one coefficient per positive-key
                        // element, in elem_soil enumeration order.
                        hi_mat.Add((elem.Value.layers[i].H, coeffs));
                    }
                    fileRsoil.elem_coeff.Add(elem.Key, hi_mat);
                }
            }

            return error;
        }

 


        /// <summary>
        /// Writes elem_soil to file_name as a header followed by SUMA, graf, NBOD and NPARC
        /// sections. Returns false without writing when fileRsoil is null, and true once the bytes
        /// are written.
        /// </summary>
        public static bool TryWrite(FileRSOIL fileRsoil, string file_name, int set_manager, FilesMy input)
        {
            bool error = false;

            if (fileRsoil == null)
            {
                return error;
            }
            string file_name_whole = file_name;
            error = true;

            CommonFunctions.TryFileBackupInDebugString(file_name_whole, set_manager, "99999");

            // The file is built in memory because the header at offset 0 needs section offsets
            // known only after the sections are written.
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter br = new BinaryWriter(ms))
                {
                    long pozice_na_zapis_posledni = 0;

                    // Reserves 64 * 4 = 256 bytes for the header; every offset stored below is a
                    // byte position in this stream.
                    br.Seek(fileRsoil.header_array.Length * Header.value_size, SeekOrigin.Begin);
                    pozice_na_zapis_posledni = br.BaseStream.Position;

                    //Suma pouziti paste
                    br.Write((float)fileRsoil.summaS);
                    br.Write((float)fileRsoil.summa);
                    // GetHashCode on an int-based enum returns its numeric value, which serves as
                    // the slot index.
                    fileRsoil.header_array[Header.e_ix.SXG_SUMA_POC.GetHashCode()] = 1;
                    // One record of two floats, 8 bytes, starting right after the header at offset
                    // 256.
                    fileRsoil.header_array[Header.e_ix.SXG_SUMA_BYTE.GetHashCode()] = 2 * sizeof(float);
                    fileRsoil.header_array[Header.e_ix.SXG_SUMA_TAB.GetHashCode()] = (int)pozice_na_zapis_posledni;



                    // Zápis 
                    int nbod_graf = 0;
                    pozice_na_zapis_posledni = br.BaseStream.Position;
                    // The graf section precedes NBOD because SetPositionGraf stores each element's
                    // offset here and Data.Write later records it; every element is written,
                    // including keys of zero or below.
                    foreach (var ua in fileRsoil.elem_soil.Values)
                    {
                        ua.SetPositionGraf(br.BaseStream.Position);
                        // nbod_graf accumulates the row count across all elements.
                        DataLayer.WriteGraf(br, ua.layers, ref nbod_graf);
                    }

                    fileRsoil.header_array[Header.e_ix.SXG_NBODGraf_POC.GetHashCode()] = nbod_graf;
                    // 36 bytes per row, matching the nine floats of DataLayer.WriteGraf.
                    fileRsoil.header_array[Header.e_ix.SXG_NBODGraf_BYTE.GetHashCode()] = 9 * sizeof(float); // počet vrstev
                    fileRsoil.header_array[Header.e_ix.SXG_NBODGraf_TAB.GetHashCode()] = (int)pozice_na_zapis_posledni;


                    // zápis souřadnic X, Y, Z a něaktivní info pro jednotlivé elementy
                    int nbod = 0;
                    pozice_na_zapis_posledni = br.BaseStream.Position;
                    foreach (var ua in fileRsoil.elem_soil.Values)
                    {
                        // One record per element for every key, so nbod equals the size of
                        // elem_soil.
                        Data.Write(br, ua);
                        nbod++;
                    }

                    fileRsoil.header_array[Header.e_ix.SXG_NBOD_POC.GetHashCode()] = nbod;
                    // Data.Write writes coordinates, h_vykop, w, C1z, C2x, C2y and def_h as
                    // floats, and id, row count, NeGeo and position_graf as ints, 52 bytes in all.
                    fileRsoil.header_array[Header.e_ix.SXG_NBOD_BYTE.GetHashCode()] = 9 * sizeof(float) + 4 * sizeof(int); // int(id), 3x float, float, int(n), 5x float, 2x int(NeGeo, Pos)
                    fileRsoil.header_array[Header.e_ix.SXG_NBOD_TAB.GetHashCode()] = (int)pozice_na_zapis_posledni;


                    // zápis koeficientů C1z, C2x, C2y a statusu pro jednotlivé elementy
                    int nparc = 0;
                    pozice_na_zapis_posledni = br.BaseStream.Position;
                    foreach (var ua in fileRsoil.elem_soil.Values)
                    {
                        // Only positive ids get an NPARC record, so nparc can be smaller than
                        // nbod.
                        if (ua.id > 0)
                        {
                            double factor = 1;
            // Status selects the multiplier for the written coefficients: Odehrano scales by 100,
            // Vuconovano zeroes them, Neodehrano and Chybejici keep them, and any other value
            // throws before the file is written.
            switch (ua.status)
                            {
                                case (int)StatusTellavio.Odehrano:
                                    factor = 100;
                                    break;
                                case (int)StatusTellavio.Vuconovano:
                                    factor = 0;
                                    break;
                                case (int)StatusTellavio.Neodehrano:
                                case (int)StatusTellavio.Chybejici:
                                    factor = 1;
                                    break;
                                default:
                                    throw new Exception("Unknow status on elem paster: !");
                            }
                            Data.WriteCEdit(br, ua, factor); // pásty se nenapojují na střed
                            nparc++;
                        }
                    }

                    fileRsoil.header_array[Header.e_ix.SXG_NPARC_POC.GetHashCode()] = nparc;
                    // 20 bytes per record: id, three scaled coefficients and status, 4 bytes each.
                    fileRsoil.header_array[Header.e_ix.SXG_NPARC_BYTE.GetHashCode()] = 5 * sizeof(float); // int(id), 3x float, int(Status)
                    fileRsoil.header_array[Header.e_ix.SXG_NPARC_TAB.GetHashCode()] = (int)pozice_na_zapis_posledni;

                    // Seeking back does not shorten the stream, so ToArray below still returns
                    // every section.
                    br.Seek(0, SeekOrigin.Begin);
                    fileRsoil.header_array[Header.e_ix.SXG_SUBVERZIA.GetHashCode()] = 20240528;
                    // Stores the header length in ints, 64.
                    fileRsoil.header_array[Header.e_ix.SXG_DIMIX.GetHashCode()] = fileRsoil.header_array.Length;

                    Functions.Write(br, fileRsoil.header_array);
                    // An IOException from Flush is only logged to the console, and the file is
                    // still written afterward.
                    try
                    {
                        br.Flush();
                        Console.WriteLine("Flush proběhl úspěšně.");
                    }
                    catch (IOException ex)
                    {
                        Console.WriteLine("Nastala chyba při Flush: " + ex.Message);
                    }

                    // File.WriteAllBytes creates or overwrites the target with the whole buffer.
                    File.WriteAllBytes(file_name_whole, ms.ToArray());
                }
            }


            return error;
        }

        /// <summary>
        /// One row of a soil column: depth H below the element, material values, and the stresses
        /// reached at that depth. Values come from the constructors; Sigma_z stays 0 unless
        /// SetSigma_z is called.
        /// </summary>
        public class DataLayer
        {
            public double H { get; private set; }
            public double Edef { get; private set; }
            public double Pois { get; private set; }
            public double Gamma { get; private set; }
            public double m { get; private set; }
            public double Sigma_or { get; private set; }
            /// <summary>
            /// Sigma_or times the MSouc of the material above (Sigma_nad) or below (Sigma_pod) the
            /// row; the two differ only on a boundary between materials.
            /// </summary>
            public double Sigma_nad { get; private set; }
            public double Sigma_pod { get; private set; }
            public double Sigma_z { get; private set; }

            public DataLayer() { }

            public DataLayer(double H, double Edef, double Pois, double Gamma, double m, double Sigma_or, double Sigma_nad, double Sigma_pod)
            {
                this.H = H;
                this.Edef = Edef;
                this.Pois = Pois;
                this.Gamma = Gamma;
                this.m = m;
                this.Sigma_or = Sigma_or;
                this.Sigma_nad = Sigma_nad;
                this.Sigma_pod = Sigma_pod;
            }

            /// <summary>
            /// Derives stresses from a material: wet weight GamaV below the water level, dry Gama
            /// otherwise. Example: H_vykopu 2, GamaV 10, MSouc 0.3, M_pod 0.5 give Sigma_or 20,
            /// Sigma_nad 6, Sigma_pod 10.
            /// </summary>
            public DataLayer(FileISB.Material_data mat, double H, double H_vykopu, bool pod_hladinou, double M_pod)
            {
                this.H = H;
                Edef = mat.Edef;
                Pois = mat.Mi;
                Gamma = (pod_hladinou == true) ? mat.GamaV : mat.Gama;
                m = mat.MSouc;
                Sigma_or = H_vykopu * Gamma;
                Sigma_nad = Sigma_or * mat.MSouc;
                Sigma_pod = Sigma_or * M_pod;
            }

            public void SetSigma_z(double Sigma_z)
            {
                this.Sigma_z = Sigma_z;
            }

            /// <summary>
            /// Writes nine floats, 36 bytes, per row in field order, narrowing each double to
            /// float, and adds the number of rows to n, so a caller can total rows over several
            /// lists.
            /// </summary>
            public static void WriteGraf(BinaryWriter br, List<DataLayer> layers, ref int n)
            {
                foreach (var item in layers)
                {
                    br.Write((float)item.H);
                    br.Write((float)item.Edef);
                    br.Write((float)item.Pois);
                    br.Write((float)item.Gamma);
                    br.Write((float)item.m);
                    br.Write((float)item.Sigma_or);
                    br.Write((float)item.Sigma_nad);
                    br.Write((float)item.Sigma_pod);
                    br.Write((float)item.Sigma_z);
                    n++;
                }
            }
        }


        /// <summary>
        /// Per-element record: id, coordinates, layer rows, coefficients C1z, C2x and C2y, status,
        /// and the byte offset of its rows in the graf section.
        /// </summary>
        public class Data
        {
            //MAC_header
            public int id { get; private set; }
            public double[] coordinate { get; private set; } = new double[3];
            public double h_vykop { get; private set; }
            /// <summary>
            /// New records start with status 1.
            /// </summary>
            public int status { get; private set; } = 1;
            public double w { get; private set; }
            public double C1z { get; private set; }
            public double C2x { get; private set; }
            public double C2y { get; private set; }
            /// <summary>
            /// Set by TryCreateInput from the deepest row's H or from a non-zero deformation_depth
            /// entry.
            /// </summary>
            public double def_h { get; private set; }
            public double NeGeo { get; private set; } // redundantní info je v statusu
            /// <summary>
            /// Byte offset of this element's first graf row; TryWrite sets it before Data.Write
            /// stores it.
            /// </summary>
            public long position_graf { get; private set; }

            // vrsty materiálů
            public List<DataLayer> layers { get; private set; } = new List<DataLayer>();

            public Data() { }


            public Data(int id, double[] coordinate, double h_vykop, List<DataLayer> layers, double def_h)
            {
                this.id = id;
                this.coordinate = coordinate;
                this.h_vykop = h_vykop;
                this.layers = layers;
                this.def_h = def_h;
            }

            public Data(double C1z, double C2x, double C2y)
            {
                this.C1z = C1z;
                this.C2x = C2x;
                this.C2y = C2y;
            }

            /// <summary>
            /// Reads three consecutive 4-byte floats from start_index into C1z, C2x and C2y, 12
            /// bytes in all; other fields keep their defaults.
            /// </summary>
            public Data(byte[] array, int start_index = 0)
            {

                C1z = BitConverter.ToSingle(array, start_index);
                start_index += sizeof(float);

                C2x = BitConverter.ToSingle(array, start_index);
                start_index += sizeof(float);

                C2y = BitConverter.ToSingle(array, start_index);
                start_index += sizeof(float);
            }

            public void SetDeff_h(double def_h)
            {
                this.def_h = def_h;
            }

            public void SetNeoGeo()
            {
                NeGeo = 1;
            }

            public void SetPositionGraf(long position_graf)
            {
                this.position_graf = position_graf;
            }

            public void SetStatus(int status)
            {
                if (this.status == 0)
                {
                    this.status = -1;
                }
                this.status = status;
            }

            public void SetC(double C1z, double C2x, double C2y)
            {
                this.C1z = C1z;
                this.C2x = C2x;
                this.C2y = C2y;
            }

            /// <summary>
            /// Writes a 52-byte record; the checked casts throw OverflowException when NeGeo or
            /// position_graf do not fit an int.
            /// </summary>
            public static void Write(BinaryWriter br, Data data)
            {
                br.Write(data.id);
                br.Write((float)data.coordinate[0]);
                br.Write((float)data.coordinate[1]);
                br.Write((float)data.coordinate[2]);
                br.Write((float)data.h_vykop);
                // One less than the rows written for this element in the graf section.
                br.Write(checked(data.layers.Count - 1));
                br.Write((float)data.w);
                br.Write((float)data.C1z);
                br.Write((float)data.C2x);
                br.Write((float)data.C2y);
                br.Write((float)data.def_h);
                br.Write(checked((int)data.NeGeo));
                br.Write(checked((int)data.position_graf));
            }

            /// <summary>
            /// Writes a 20-byte record with the three coefficients multiplied by factor; status is
            /// written unscaled.
            /// </summary>
            public static void WriteCEdit(BinaryWriter br, Data data, double factor)
            {
                br.Write(data.id);
                br.Write((float)(factor * data.C1z));
                br.Write((float)(factor * data.C2x));
                br.Write((float)(factor * data.C2y));
                br.Write(data.status);
            }

            public static bool TryRead(string WorkingFolder, string folder_file, out FileSP0 data)
            {
                bool error = true;

                string file = Path.Combine(WorkingFolder, folder_file);
                // A path that does not exist throws rather than returning false.
                if (File.Exists(file))
                {
                    data = new FileSP0();
                    byte[] byte_read = Functions.ReadBinaryFile(file, FileShare.ReadWrite);

                    // 12 bytes is the size of one three-float record as read by the byte[]
                    // constructor.
                    int length = 12;
                    for (int i = 0; (i < byte_read.Length / length); i++)
                    {
                        
                    }

                } else
                {
                    throw new Exception("Do not exist file SP0!");
                }


                return error;
            }
        }

        /// <summary>
        /// Header layout: 64 four-byte slots, with e_ix naming the slot index of each value.
        /// </summary>
        public static class Header
        {
            public const int value_size = sizeof(float); //velikost položky v bytech (wxHex)
            public const int number_int_header = 64;
            /// <summary>
            /// Members are slot indexes, not declared in index order; each section uses a POC, BYTE
            /// and TAB triple holding count, record size in bytes and start offset, and every value
            /// must stay below 64 to index header_array.
            /// </summary>
            public enum e_ix
            {
                SXG_VERZIA = 0,         // ver         int4     Číslo verze vstupu programu  ok
                SXG_SUBVERZIA = 11,      // subver      int4     Subverze verze vstupu programu ok
                SXG_MODEL = 1,         // model       int4     Typ zpracovávaného prostředí  ok
                SXG_NDIM = 2,          // ndim        int4     Dimenze modelu(2 nebo 3D)  ok
                SXG_NN = 4,            // nn          int4     Velikost matice tuh vzhledem k DOF  ok
                SXG_NBEAM = 5,         // nbeam       int4     Počet beam elementů ok
                SXG_NELEM = 6,         // nelem       int4     Počet elementů higher order ok
                SXG_NBRIK = 7,         // nbrik       int4     Počet objemových elementů  ok

                SXG_NBOD_POC = 20,     //  int4        počet elem ok
                SXG_NBOD_BYTE = 21,    //  int4        int(id), 3x float, float, int(n), 5x float, 1x int(NeGeo), 1x int(Pos)
                SXG_NBOD_TAB = 22,     //  int4        pozice tabulka elem

                SXG_NBODGraf_POC = 23, //  int4        počet grafických bodů všech elem
                SXG_NBODGraf_BYTE = 24,//  int4        float hibsap, edef, pois, gamma, m, sigS, sigN, sigP, sigZ  pozice
                SXG_NBODGraf_TAB = 25, //  int4        pozice tabulka

                SXG_NPARC_POC = 26,    //  int4        počet elem
                SXG_NPARC_BYTE = 27,   //  int4        int(id), 3x float, int(Status)
                SXG_NPARC_TAB = 28,    //  int4        pozice tabulka

                SXG_SUMA_POC = 29,
                SXG_SUMA_BYTE = 30,
                SXG_SUMA_TAB = 31,


                SXG_DIMIX = 55,        // dimix                 Délka záhlaví souboru
                                       // rezerval[8]  Rezerva 
                SXG_DIM = 63,          // dimax       int4     Celková délka pole s číselnými daty v záhlaví souboru 
                                       // attows[16]    Jména atributů WS
                                       // speces[40]    Názvy materiálu
                                       // desc[128]     Textový popis
            }
        }
    }
}
