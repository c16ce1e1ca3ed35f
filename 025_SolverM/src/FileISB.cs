/*
 * Reads and builds a binary file of geotechnical layer data per point: a 64-int header, a table of
 * 20-byte material records, then three point blocks written back to back. TryRead parses a file
 * image into a FileISB. The two TryCreate overloads fill one from the model, either per mesh
 * element from soil-depth data, or by interpolating region data at element centroids, result nodes
 * and grid cell centers. TryWrite writes the tables after a 256-byte gap, puts their offsets and
 * counts into header_array, and writes the header last at offset 0. Layers refer to materials by
 * 1-based position in the material list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolverMc;
using static SolverM.VelkaData;
using static SolverM.VelkaData.Geotechnical_models;
using static SolverM.VelkaData.Geotechnical_models.SurfaceGroup;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class FileISB
    {
        /// <summary>
        /// Header slots indexed by Header.e_ix values; its 64 entries match
        /// Header.number_int_header, and TryWrite writes all of them back at offset 0.
        /// </summary>
        public int[] header_array = new int[64];
        /// <summary>
        /// Largest layer count over all points, raised as points are added and stored in the
        /// SIX_MAXVRSTEV slot.
        /// </summary>
        public int max_layer_count { get; private set; }
        /// <summary>
        /// Materials in file order; a layer whose CMat is n refers to element n-1 of this list.
        /// </summary>
        public List<Material_data> material { get; private set; } = new List<Material_data>();
        /// <summary>
        /// Deduplication table used when creating from regions: each distinct material maps to its
        /// 1-based id, matched by the tolerance comparer; its keys become material at the end.
        /// </summary>
        public Dictionary<Material_data, int> material_data { get; private set; } = new Dictionary<Material_data, int>(new Material_data.Material_dataComparer());
        /// <summary>
        /// Points keyed by finite element id; written first and counted in SIX_POCNE.
        /// </summary>
        public Dictionary<int, Data_in_point> sondy_teziste { get; private set; } = new Dictionary<int, Data_in_point>();
        /// <summary>
        /// Points at region result nodes, keyed by the negated node id; written second and counted
        /// in SIX_POCIN.
        /// </summary>
        public Dictionary<int, Data_in_point> sondy_invidual_point { get; private set; } = new Dictionary<int, Data_in_point>();
        /// <summary>
        /// Points at centers of rectangular grid cells, keyed by 1-based cell number; written third
        /// and counted in SIX_POCNC.
        /// </summary>
        public Dictionary<int, Data_in_point> sondy_obdel { get; private set; } = new Dictionary<int, Data_in_point>();

        #region Read
        /// <summary>
        /// Parses a file loaded whole into memory. Material and point tables are read only when the
        /// version slot is at least 572; otherwise only header_array is filled. Returns true unless
        /// a read throws.
        /// </summary>
        public static bool TryRead(string folder_file, out FileISB read)
        {
            bool ok = true;
            read = new FileISB();

            byte[] array = Functions.ReadBinaryFile(folder_file, FileShare.ReadWrite);
            // The first 64 ints (256 bytes) form the header.
            read.header_array = Functions.ConvertByteToArrayInt(array.Take(Header.number_int_header * Header.value_size).ToArray());
            if (read.header_array[0] >= 572)
            {
                read.max_layer_count = read.header_array[Header.e_ix.SIX_MAXVRSTEV.GetHashCode()];
                // Materials are read before points; their start offset, record size and count come
                // from the header.
                Material_data.Read(ref read, array, read.header_array[Header.e_ix.SIX_MAT_TAB.GetHashCode()], read.header_array[Header.e_ix.SIX_MAT_BYTE.GetHashCode()], read.header_array[Header.e_ix.SIX_MAT_POC.GetHashCode()]);
                // All three point blocks start at SIX_NBOD_TAB and lie back to back; the three
                // counts split them in the order they were written.
                Data_in_point.Read(ref read, array, read.header_array[Header.e_ix.SIX_NBOD_TAB.GetHashCode()], read.header_array[Header.e_ix.SIX_POCNE.GetHashCode()], read.header_array[Header.e_ix.SIX_POCIN.GetHashCode()], read.header_array[Header.e_ix.SIX_POCNC.GetHashCode()]);
            }
            return ok;
        }
        #endregion

        #region Write
        /// <summary>
        /// Builds one point per element of the massive's support surfaces from stored soil-depth
        /// data. Each solid listed under an element becomes a layer. Materials are numbered 1, 2, 3
        /// in order of first appearance and are listed in that order, so layer ids match list
        /// positions. Returns false with an empty object when soil-depth data, the massive or its
        /// support surfaces are missing.
        /// </summary>
        public static bool TryCreate(VelkaData VD, Geotechnical_models.SolidGroup massive, bool globalAxisDown, HeaderFile header, out FileISB filedata)
        {
            bool ok = false;
            filedata = new FileISB();

            if (VD.mesh.soilDepthSoilin != null && massive != null && massive.support_surfaces != null)
            {
                Dictionary<int, (int id, Material material)> material_ixs = new Dictionary<int, (int id, Material material)>();
                for (int iter = 0; iter < massive.support_surfaces.Count; iter++)
                {
                    Mesh.Mto.Macro2d m2 = VD.mesh.mto.GetMacro2d(massive.support_surfaces[iter]);
                    // Elements of a macro are numbered contiguously from firstElem to lastElem
                    // inclusive; e.g. 11..14 gives four iterations.
                    for (int r = 0; r < m2.lastElem - m2.firstElem + 1; r++)
                    {
                        int element_id = m2.firstElem + r;
                        // Soil-depth element records are stored by index, so the element id is
                        // mapped through tableIdIx first.
                        int element_ix = VD.mesh.soilDepthSoilin.tableIdIx[element_id];
                        Mesh.Sds.SdsElementData element_data = VD.mesh.soilDepthSoilin.elements[element_ix];
                        double[] teziste = new double[3];
                        FileLX.LXFunction.GetCoordinateSurfaceNodes(element_id, VD.mesh, out List<double> x, out List<double> y, out List<double> z, false);
                        Functions.teziste_pxtyt(x.Count(), x.ToArray(), y.ToArray(), z.ToArray(), out double Sp, out teziste[0], out teziste[1], out teziste[2]);
                        // Only x and y of the centroid are kept; z is replaced by the element's
                        // stored z_coordinate, which FillData uses as the start of the layer
                        // levels.
                        teziste[2] = element_data.z_coordinate;

                        // With no water level given, a far-off value is used: +9999 when the axis
                        // points down, -9999 when it points up. A single level is taken as is; two
                        // or more abort creation.
                        double water_level = 9999;
                        if (!globalAxisDown)
                            water_level = -9999;
                        if (element_data.water_levels.Count == 1)
                            water_level = element_data.water_levels[0];
                        else if (element_data.water_levels.Count != 0)
                            throw new Exception("Soilin do not supports more than 1 water level");

                        List<int> region = new List<int>();
                        List<double> lenght_region = new List<double>();
                        for (int k = 0; k < VD.mesh.soilDepthSoilin.elements[element_ix].macros.Count; k++)
                        {
                            Solid solid = VD.solids.GetSolidById(VD.mesh.soilDepthSoilin.elements[element_ix].macros[k].id);
                            // Materials are keyed by material id. A new id gets the next sequence
                            // number, so after the Add the count equals that number; e.g. ids 7,
                            // 3, 7 give layers 1, 2, 1.
                            if (material_ixs.TryGetValue(solid.physical_properties.GetMaterialId(), out (int id, Material material) found))
                            {
                                region.Add(found.id);
                            }
                            else
                            {
                                material_ixs.Add(solid.physical_properties.GetMaterialId(), (material_ixs.Count + 1, solid.physical_properties.GetMaterial(VD)));
                                region.Add(material_ixs.Count);
                            }
                            // Each layer thickness is the macro's own length, kept parallel to
                            // region.
                            lenght_region.Add(VD.mesh.soilDepthSoilin.elements[element_ix].macros[k].lenght);
                        }

                        if (filedata.max_layer_count < region.Count)
                        {
                            filedata.max_layer_count = region.Count;
                        }
                        // Dictionary.Add throws if the same element id is reached twice.
                        filedata.sondy_teziste.Add(element_id, new Data_in_point(element_id, teziste, water_level, 0, region, lenght_region, globalAxisDown));
                    }
                }

                // Sorting by sequence number puts material n at list position n-1, matching the
                // ids stored in the layers.
                foreach ((int id, Material material) item in material_ixs.Values.OrderBy(x => x.id))
                {
                    filedata.material.Add(new Material_data(item.material));
                }
                ok = true;

                // Header values from the caller; table offsets and counts are filled later by
                // TryWrite.
                filedata.header_array[Header.e_ix.SIX_VERZIA.GetHashCode()] = header.version;
                filedata.header_array[Header.e_ix.SIX_SUBVERZIA.GetHashCode()] = header.sub_version;
                filedata.header_array[Header.e_ix.SIX_MODEL.GetHashCode()] = header.model;
                filedata.header_array[Header.e_ix.SIX_NDIM.GetHashCode()] = header.dimension;
                filedata.header_array[Header.e_ix.SIX_NN.GetHashCode()] = header.number_nodes;
                filedata.header_array[Header.e_ix.SIX_NBEAM.GetHashCode()] = header.number_beam;
                filedata.header_array[Header.e_ix.SIX_NELEM.GetHashCode()] = header.number_element;
                filedata.header_array[Header.e_ix.SIX_NBRIK.GetHashCode()] = header.number_brick;

                filedata.header_array[Header.e_ix.SIX_MAXVRSTEV.GetHashCode()] = filedata.max_layer_count;
                // Both size slots hold 64, the header length in ints.
                filedata.header_array[Header.e_ix.SIX_DIMIX.GetHashCode()] = Header.number_int_header;
                filedata.header_array[Header.e_ix.SIX_DIM.GetHashCode()] = Header.number_int_header;
            }
            return ok;
        }

        /// <summary>
        /// Builds points by sampling interpolated layer data inside each geological region. For
        /// each region it allocates an interpolator from the region's working folder. For each
        /// surface of the region it loads the mesh, traces a boundary polygon, and passes element
        /// centroids, result nodes and grid cell centers to AddDataIfInRegion. Every element must
        /// end up inside some region, or an exception is thrown. Materials collected in
        /// material_data become the material list.
        /// </summary>
        public static bool TryCreate(string RootWorkingFolder, int massiveID, string name, Mesh mesh, Materials materials, SurfaceGroup masive, bool globalAxisDown, HeaderFile header, out FileISB filedata)
        {
            bool ok = false;
            filedata = new FileISB();

            if (mesh != null && masive != null && masive.support_surfaces != null)
            {
                string path_folder_massive = Path.Combine(RootWorkingFolder, SolverMc.Manager.WorkingFolders.GeotechnicalSurfaces + massiveID.ToString());
                Dictionary<(int, int, SoilDataValueType), (int, bool, List<double>)> table_data = masive.table_data; //ID_ reg, ID_vrstva, enum  --- id ceilu, jestli je v mezich, hodnoty v bode

                double pocet_ploch = 0;
                List<double[]> polygone_node = new List<double[]>();
                List<int> polygon_id = new List<int>();
                List<double[]> nodes_sondy_all = new List<double[]>();
                double ploch_soucet = 0;
                foreach (int macro_id in masive.support_surfaces)
                {
                    Mesh.Mto.Macro2d m2 = mesh.mto.GetMacro2d(macro_id);
                    // Both sums count finite elements: ploch_soucet, scaled by 1.5, caps the grid
                    // density, and pocet_ploch checks coverage at the end.
                    ploch_soucet += m2.lastElem - m2.firstElem + 1;
                    pocet_ploch += m2.lastElem - m2.firstElem + 1;
                    polygon_id.AddRange(mesh.GetMacro2dNodes(macro_id).ToList());
                }
                // The x-y bounding box of all support-surface nodes defines the grid.
                mesh.TryGetCoordinateMinMaxNodes(polygon_id, out double[] min_xyz, out double[] max_xyz);
                double dolniLavyBodX = min_xyz[0];
                double dolniLavyBodY = min_xyz[1];
                double Lenght = max_xyz[0] - min_xyz[0];
                double Hight = max_xyz[1] - min_xyz[1];
                double uhel = 0;
                ploch_soucet *= 1.5;

                // The target cell count is 2000, lowered to 1.5 times the element count. Rows =
                // floor(sqrt(density*H/L)) and columns = floor(L/H*rows). E.g. L=100, H=50 and
                // 1000 elements: density 1500, rows floor(sqrt(750))=27, columns 54, giving 28*55
                // nodes and 27*54 cells.
                int density = 0;
                density = 2000;
                if (density > ploch_soucet)
                    density = (int)ploch_soucet;
                int pocetSondX = (int)Math.Sqrt(density * Hight / Lenght);
                int pocetSondY = (int)(Lenght / Hight * pocetSondX);
                double nperiod = 1;
                int pocetSondtemp = 0;
                double HodnotaUhluRad = 0.0;
                // With nperiod 1 and uhel 0 this runs once and sin is 0, so nodes lie at minX +
                // c*L/columns, minY + r*H/rows, all with z 0.
                for (int iter = 0; iter < nperiod; iter++)
                {
                    HodnotaUhluRad = (uhel) * (Math.PI) / 180.0;
                    double stepX = Lenght / (pocetSondY);
                    double stepY = Hight / (pocetSondX);
                    double posunX = (stepX) * (Math.Cos(HodnotaUhluRad));
                    double posunY = (stepX) * (Math.Sin(HodnotaUhluRad)); //0.0                       
                    for (int r = 0; r < pocetSondX + 1; r++)
                    {
                        double posunXRX = dolniLavyBodX - r * stepY * (Math.Sin(HodnotaUhluRad));
                        double posunYRY = dolniLavyBodY + r * stepY * (Math.Cos(HodnotaUhluRad));
                        for (int c = 0; c < pocetSondY + 1; c++)
                        {
                            pocetSondtemp++;
                            double xNode = posunXRX + (c) * posunX;
                            double zNode = posunYRY + (c) * posunY;
                            // The second value holds the y coordinate; nodes are stored row by
                            // row, each row holding columns+1 nodes.
                            double[] coordinat = { xNode, zNode, 0 };
                            nodes_sondy_all.Add(coordinat);
                        }
                    }
                }

                //sondy inside polig
                for (int r = 0; r < pocetSondX; r++)
                {
                    // node1 is the first node of row r and node3 the first node of row r+1. Cell c
                    // uses nodes c and c+1 of both rows, and its center is the mean of the four
                    // corners. E.g. with 54 columns, row 1 cell 0 averages nodes 55, 56, 110 and
                    // 111.
                    int node1 = r * (1 + pocetSondY);
                    int node3 = ((r + 1) * (1 + pocetSondY));
                    pocetSondtemp = 0;
                    for (; pocetSondtemp < pocetSondY; pocetSondtemp++)
                    {
                        List<double[]> node_id_local = new List<double[]>();
                        node_id_local.Add(nodes_sondy_all[node1 + (pocetSondtemp + 1)]);
                        node_id_local.Add(nodes_sondy_all[node1 + pocetSondtemp]);
                        node_id_local.Add(nodes_sondy_all[node3 + pocetSondtemp]);
                        node_id_local.Add(nodes_sondy_all[node3 + (pocetSondtemp + 1)]);
                        polygone_node.Add(new double[] { (node_id_local[0][0] + node_id_local[1][0] + node_id_local[2][0] + node_id_local[3][0]) / 4, (node_id_local[0][1] + node_id_local[1][1] + node_id_local[2][1] + node_id_local[3][1]) / 4, (node_id_local[0][2] + node_id_local[1][2] + node_id_local[2][2] + node_id_local[3][2]) / 4 });
                    }
                }

                foreach (SoilRegion oblast in masive.geological_regions) //oblasti
                {
                    // Each region has its own folder holding the interpolation input and the mesh
                    // loaded below; the interpolator is freed after all surfaces of the region.
                    string path = Path.Combine(path_folder_massive, oblast.id.ToString());
                    FemBase.MinCurvatureAllocate(path, name, out CLI.CMinCurvatureW inMinDistWork);

                    // Counts every table_data entry of this region, across layers and value types;
                    // this is the number of values requested from the interpolator at each point.
                    int pocet_vrstev_v_regionu = table_data.Count(x => x.Key.Item1 == oblast.id);
                    List<Surface> surfaces2 = new List<SolverM.VelkaData.Surface>();
                    // Surface ids are mapped to array positions through IdToIxSurface.
                    foreach (int id in oblast.surfaces)
                        surfaces2.Add(masive.surfaces.surface[masive.surfaces.IdToIxSurface(id)]);

                    foreach (Surface surface in surfaces2) //plochy
                    {
                        //hranicni čary
                        List<double[]> coordinate_leftS = new List<double[]>();
                        List<int> polygon_line_nodes = new List<int>();
                        // Loaded again for each surface; line node lists and boundary node
                        // coordinates come from this mesh, not from the mesh parameter.
                        Mesh mesh_original = Mesh.LoadMesh(path, name); //nacte se puvodni mesh ktery je ulozen v soucasne slozce co obsahuje folder
                        foreach (Line line in surface.geometry.lines)
                        {
                            // Lines missing from the loaded mesh's line table are skipped.
                            if (mesh_original.lin.line_table.TryGetValue(line.id, out int ix_line))
                            {
                                List<int> nodes_line = mesh_original.lin.lines[ix_line];
                                // A straight line contributes only its two end nodes; a poly line
                                // contributes all its nodes in order.
                                if (line is Straight_line l)
                                {
                                    nodes_line = new List<int>(2) { l.node.First().id, l.node.Last().id };
                                }
                                else if (line is Poly_line p)
                                {
                                    nodes_line.Clear();
                                    foreach (Node n in p.node)
                                    {
                                        nodes_line.Add(n.id);
                                    }
                                }

                                int polygon_line_nodes_count = polygon_line_nodes.Count;

                                if (polygon_line_nodes_count > 0 && (polygon_line_nodes.Last() != nodes_line.First()))
                                {
                                    nodes_line.Reverse();
                                }
                                if (polygon_line_nodes_count > 0)
                                {
                                    polygon_line_nodes.RemoveAt(polygon_line_nodes_count - 1);
                                }
                                polygon_line_nodes.AddRange(nodes_line);
                            }
                        }

                        foreach (int node_id in polygon_line_nodes)
                        {
                            coordinate_leftS.Add(mesh_original.GetNodeCoordinate(node_id, true));
                        }

                        //plosky
                        for (int iter = 0; iter < masive.support_surfaces.Count; iter++)
                        {
                            Mesh.Mto.Macro2d m2 = mesh.mto.GetMacro2d(masive.support_surfaces[iter]);
                            for (int r = 0; r < m2.lastElem - m2.firstElem + 1; r++)
                            {
                                int element_id = m2.firstElem + r;
                                double[] teziste = new double[3];
                                FileLX.LXFunction.GetCoordinateSurfaceNodes(element_id, mesh, out List<double> x, out List<double> y, out List<double> z, false);
                                Functions.teziste_pxtyt(x.Count(), x.ToArray(), y.ToArray(), z.ToArray(), out double Sp, out teziste[0], out teziste[1], out teziste[2]);
                                AddDataIfInRegion(inMinDistWork, oblast, materials, globalAxisDown, coordinate_leftS, teziste, filedata, pocet_vrstev_v_regionu, oblast.sample_id, masive.soil_samples, masive.min_data, table_data, element_id, filedata.sondy_teziste);
                            }
                        }

                        //sondy
                        foreach (int r in oblast.result_node)
                        {
                            // Result-node points are keyed by the negated node id.
                            double[] result_node = masive.nodes.GetNodeById(r).coordinate;
                            AddDataIfInRegion(inMinDistWork, oblast, materials, globalAxisDown, coordinate_leftS, result_node, filedata, pocet_vrstev_v_regionu, oblast.sample_id, masive.soil_samples, masive.min_data, table_data, -r, filedata.sondy_invidual_point);
                        }

                        //smycka zajistujici pridani vsech bodu ktere nactou velke mnozstvi dat
                        int iterace = 1;
                        // Grid cell centers are numbered from 1 in creation order, restarting for
                        // each surface, so a center keeps the same key across regions and
                        // surfaces.
                        foreach (double[] pg in polygone_node)
                        {
                            AddDataIfInRegion(inMinDistWork, oblast, materials, globalAxisDown, coordinate_leftS, pg, filedata, pocet_vrstev_v_regionu, oblast.sample_id, masive.soil_samples, masive.min_data, table_data, iterace, filedata.sondy_obdel);
                            iterace++;
                        }
                    }
                    FemBase.MinCurvatureDeAllocare(inMinDistWork);
                }


                // An element id appears at most once in sondy_teziste, so a smaller count means
                // some element centroid fell outside every region polygon.
                if (filedata.sondy_teziste.Count != pocet_ploch)
                {
                    throw new Exception("Fail soilin, some finite element is outside geological regions!");
                }

                // Material ids were assigned in GetDataFor as the dictionary count plus one; the
                // order of this list is what CMat values index into.
                filedata.material = filedata.material_data.Keys.ToList();
                ok = true;

                //saveing header to array
                filedata.header_array[Header.e_ix.SIX_VERZIA.GetHashCode()] = header.version;
                filedata.header_array[Header.e_ix.SIX_SUBVERZIA.GetHashCode()] = header.sub_version;
                filedata.header_array[Header.e_ix.SIX_MODEL.GetHashCode()] = header.model;
                filedata.header_array[Header.e_ix.SIX_NDIM.GetHashCode()] = header.dimension;
                filedata.header_array[Header.e_ix.SIX_NN.GetHashCode()] = header.number_nodes;
                filedata.header_array[Header.e_ix.SIX_NBEAM.GetHashCode()] = header.number_beam;
                filedata.header_array[Header.e_ix.SIX_NELEM.GetHashCode()] = header.number_element;
                filedata.header_array[Header.e_ix.SIX_NBRIK.GetHashCode()] = header.number_brick;

                filedata.header_array[Header.e_ix.SIX_MAXVRSTEV.GetHashCode()] = filedata.max_layer_count;
                filedata.header_array[Header.e_ix.SIX_DIMIX.GetHashCode()] = Header.number_int_header;
                filedata.header_array[Header.e_ix.SIX_DIM.GetHashCode()] = Header.number_int_header;
            }
            return ok;
        }

        /// <summary>
        /// Adds or replaces the point data_id in sondy when the point lies inside the boundary
        /// polygon; points outside are ignored. Interpolated values at x, y are computed once.
        /// GetDataFor then resolves each layer up to the region's number_layer_max, sets the water
        /// level and overwrites the point's z with the terrain level. Skala is 1 when the region's
        /// bottom layer is rigid.
        /// </summary>
        public static void AddDataIfInRegion(CLI.CMinCurvatureW min_curvature, SoilRegion oblast, Materials materials, bool globalAxisDown, List<double[]> polygone_node, double[] teziste, FileISB filedata, int pocet_vrstev_v_regionu, List<int> sample, Dictionary<int, SoilSample> soil_samples, Dictionary<(int, int, SoilDataValueType), double> min_data, Dictionary<(int, int, SoilDataValueType), (int, bool, List<double>)> table_data, int data_id, Dictionary<int, FileISB.Data_in_point> sondy)
        {
            if (Functions.IsPointInsidePolygon(polygone_node, teziste, true))
            {
                // Removing first lets a later region or surface replace an earlier entry, where
                // Add alone would throw.
                if (sondy.ContainsKey(data_id))
                {
                    sondy.Remove(data_id);
                }

                // The default water level is far outside the model, signed by axis direction;
                // GetDataFor overwrites it with the sample or interpolated value.
                double water = 9999;
                if (!globalAxisDown)
                    water = -9999;

                FemBase.MinCurvatureGetValues(min_curvature, pocet_vrstev_v_regionu, teziste[0], teziste[1], out double[] result);
                List<double> lenght_layer = new List<double>();
                List<int> material_ix = new List<int>();
                for (int k = 0; k < oblast.number_layer_max; k++)
                {
                    GetDataFor(materials, material_ix, lenght_layer, k, result, ref water, teziste, filedata.material_data, oblast.id, oblast.sample_id, soil_samples, table_data, min_data);
                }

                // The point array itself is stored, with its z already set to the terrain level by
                // GetDataFor.
                sondy.Add(data_id, new FileISB.Data_in_point(data_id, teziste, water, (oblast.bottom_layer_rigid == true ? 1 : 0), material_ix, lenght_layer, globalAxisDown));
                if (filedata.max_layer_count < material_ix.Count)
                {
                    filedata.max_layer_count = material_ix.Count;
                }
            }
        }


        /// <summary>
        /// Appends the thickness and material id of layer k. With exactly one soil sample, that
        /// sample's layer k and levels are used directly. Otherwise values come from the
        /// interpolated result, and each material value is raised to its stored minimum. The
        /// resulting material is looked up in material_data and gets the next 1-based id when new.
        /// </summary>
        public static void GetDataFor(Materials materials, List<int> material_ix, List<double> lenght_layer, int k, double[] result, ref double water, double[] teziste, Dictionary<FileISB.Material_data, int> material_data, int oblast_id, List<int> sample, Dictionary<int, SoilSample> soil_samples, Dictionary<(int, int, SoilDataValueType), (int, bool, List<double>)> table_data, Dictionary<(int, int, SoilDataValueType), double> min_data)
        {
            // Maps a table key to its index in result: the stored position minus one. A missing
            // key gives the default tuple, so the index is -1.
            int dataaa(int layer_ix, SoilDataValueType type)
            {
                table_data.TryGetValue((oblast_id, layer_ix, type), out (int ix, bool, List<double> data) time);
                return (time.ix - 1);
            };

            // A missing minimum key gives 0.
            double min_value_data(int layer_ix, SoilDataValueType type)
            {
                min_data.TryGetValue((oblast_id, layer_ix, type), out double rezult);
                return rezult;
            };

            double z_level = 0;
            FileISB.Material_data created1;
            // A single sample replaces interpolation. The sample must exist, and its layer
            // material must be a Material_soilin or the cast throws.
            if (sample.Count() == 1)
            {
                if (soil_samples.TryGetValue(sample.First(), out SoilSample soil_sample))
                {
                    lenght_layer.Add(soil_sample.layer[k].thickness);
                    z_level = soil_sample.terrain_z;
                    water = soil_sample.water_z;
                    // The point's z becomes the terrain level, where FillData later starts the
                    // layer levels.
                    teziste[2] = z_level;
                    Material_soilin material = (Material_soilin)materials.GetMaterialById(soil_sample.layer[k].material_id);
                    created1 = new FileISB.Material_data(material.E, material.mi, material.specific_weight, material.m, material.saturated_specific_weight);
                }
                else
                {
                    throw new Exception($"Not found sample id: {sample.First()}!");
                }
            }
            else
            {
                lenght_layer.Add(result[dataaa(k, SoilDataValueType.thickness)]);

                z_level = result[dataaa(k, SoilDataValueType.teren)];
                water = result[dataaa(k, SoilDataValueType.WaterHeight)];
                teziste[2] = z_level;

                double mod = result[dataaa(k, SoilDataValueType.E_modul)]; //MPa
                double mi = result[dataaa(k, SoilDataValueType.Mi)];
                double gamma = result[dataaa(k, SoilDataValueType.Gamma)]; //kN . m^-3
                double Struktur = result[dataaa(k, SoilDataValueType.StructulStrenght)];
                double sathProc = result[dataaa(k, SoilDataValueType.GammaSat)]; //kN . m^-3

                double mod_min = min_value_data(k, SoilDataValueType.E_modul);//MPa
                double mi_min = min_value_data(k, SoilDataValueType.Mi);
                double gamma_min = min_value_data(k, SoilDataValueType.Gamma); //kN . m^-3
                double Struktur_min = min_value_data(k, SoilDataValueType.StructulStrenght);
                double sathProc_min = min_value_data(k, SoilDataValueType.GammaSat); //kN . m^-3

                // Each value is the larger of the interpolated value and its minimum; e.g.
                // interpolated E 8.0 with minimum 10.0 gives 10.0. Struktur fills the MSouc slot.
                created1 = new FileISB.Material_data(mod > mod_min ? mod : mod_min, mi > mi_min ? mi : mi_min, gamma > gamma_min ? gamma : gamma_min, Struktur > Struktur_min ? Struktur : Struktur_min, sathProc > sathProc_min ? sathProc : sathProc_min);
            }


            // The lookup uses the tolerance comparer, so nearly equal materials share one id; the
            // first new material gets 1, the next new one 2.
            if (!material_data.TryGetValue(created1, out int guidID))
            {
                guidID = material_data.Count() + 1;
                material_data.Add(created1, guidID);
            }
            material_ix.Add(guidID);
        }

        /// <summary>
        /// Serializes filedata in memory and adds the bytes to input under the task name with the
        /// .ISB extension. The tables are written first, after the 256-byte header gap, so their
        /// start positions are known. The header, now holding those offsets and counts, is written
        /// last over the gap. Returns true if nothing throws.
        /// </summary>
        public static bool TryWrite(FileISB filedata, HeaderFile header, MinorTask.TaskInfo taskInfo, FilesMy input, int ix)
        {
            bool ok = true;
            string file_name = taskInfo.name + ".ISB";
            CommonFunctions.TryFileBackupInDebugString(file_name, taskInfo.@set, "999");
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryWriter br = new BinaryWriter(memoryStream);
                // Seeking past the end of an empty MemoryStream is allowed; the first write
                // extends it and zero-fills the gap until the header is written.
                br.Seek(filedata.header_array.Length * Header.value_size, SeekOrigin.Begin);
                // Materials go first, then points; each Write stores its start offset and counts
                // in header_array through the ref parameter.
                Material_data.Write(br, ref filedata.header_array, filedata.material);
                Data_in_point.Write(br, ref filedata.header_array, filedata);

                //header on the start of the file
                br.Seek(0, SeekOrigin.Begin);
                // SIX_DIM is 63, so all 64 header ints are written.
                for (int r = 0; r < Header.e_ix.SIX_DIM.GetHashCode() + 1; r++)
                {
                    br.Write(filedata.header_array[r]);
                }
                br.Flush();
                // ToArray returns the whole stream content, regardless of the current position at
                // the end of the header.
                input.AddFile(new FilesMy.File(file_name, memoryStream.ToArray()));
            }
            return ok;
        }
        #endregion

        #region Filedata write - material & Data_in_point
        /// <summary>
        /// One 20-byte material record: five values stored as 32-bit floats in the order Edef, Mi,
        /// Gama, MSouc, GamaV.
        /// </summary>
        public class Material_data
        {
            public double Edef { get; private set; } = 0;
            public double Mi { get; private set; } = 0;
            public double Gama { get; private set; } = 0;
            public double MSouc { get; private set; } = 0;
            public double GamaV { get; private set; } = 0;
            public Material_data() { }
            /// <summary>
            /// Only isotropic base materials are accepted, with MSouc set to a fixed 0.2; any other
            /// model throws.
            /// </summary>
            public Material_data(Material mat)
            {
                if (mat is Material_isotropic_base material_bud)
                {
                    this.Edef = material_bud.E;
                    this.Mi = material_bud.mi;
                    this.Gama = material_bud.specific_weight;
                    this.GamaV = material_bud.saturated_specific_weight;
                    this.MSouc = 0.2;
                }
                else
                {
                    throw new Exception("Soilin do not supports these material model: " + mat.GetType().ToString() + "!");
                }
            }
            public Material_data(double Edef, double Mi, double Gama, double MSouc, double GamaV)
            {
                this.Edef = Edef;
                this.Mi = Mi;
                this.Gama = Gama;
                this.MSouc = MSouc;
                this.GamaV = GamaV;
            }
            /// <summary>
            /// Reads five consecutive floats from start, so 20 bytes must be available there.
            /// </summary>
            public Material_data(byte[] array, int start = 0)
            {
                int adress = start;

                this.Edef = BitConverter.ToSingle(array, adress);
                adress += 4;
                this.Mi = BitConverter.ToSingle(array, adress);
                adress += 4;
                this.Gama = BitConverter.ToSingle(array, adress);
                adress += 4;//specific weight
                this.MSouc = BitConverter.ToSingle(array, adress);
                adress += 4;
                this.GamaV = BitConverter.ToSingle(array, adress);
                adress += 4;//saturated volume weight
            }
            #region filedata write - material
            /// <summary>
            /// Writes all records back to back at the current stream position, then stores the
            /// start offset, the count and the 20-byte record size in the header. A null or empty
            /// list writes nothing and leaves those slots unchanged.
            /// </summary>
            public static void Write(BinaryWriter br, ref int[] header_array, List<Material_data> material)
            {
                if (material != null && material.Count > 0)
                {
                    int number_data = material.Count;
                    int block_size = 20;

                    long startBlock = br.BaseStream.Position;
                    foreach (Material_data block in material)
                    {
                        br.Write((float)block.Edef);
                        br.Write((float)block.Mi);
                        br.Write((float)block.Gama);
                        br.Write((float)block.MSouc);
                        br.Write((float)block.GamaV);
                    }

                    // checked makes an offset above int.MaxValue throw OverflowException instead
                    // of wrapping.
                    header_array[Header.e_ix.SIX_MAT_TAB.GetHashCode()] = checked((int)startBlock);
                    header_array[Header.e_ix.SIX_MAT_POC.GetHashCode()] = number_data;
                    header_array[Header.e_ix.SIX_MAT_BYTE.GetHashCode()] = block_size;
                }
            }
            #endregion

            #region filedata read - material
            /// <summary>
            /// Record r starts at block_start_adress + r*block_size, so a record size above 20
            /// skips trailing bytes of each record.
            /// </summary>
            public static void Read(ref FileISB fileISB, byte[] array, int block_start_adress, int block_size, int number_data)
            {
                for (int r = 0; r < number_data; r++)
                {
                    Material_data created1 = new FileISB.Material_data(array, block_start_adress + r * block_size);
                    fileISB.material.Add(created1);
                }
            }
            #endregion

            /// <summary>
            /// Treats materials as equal when every value differs by less than 0.0001 times the
            /// value in s1; e.g. Edef 10000 and 10000.5 differ by 0.5, below the bound of 1, so
            /// they match.
            /// </summary>
            public class Material_dataComparer : IEqualityComparer<Material_data>
            {
                public bool Equals(Material_data s1, Material_data s2)
                {
                    double epsilon = 0.0001;

                    return Math.Abs(s1.Edef - s2.Edef) < s1.Edef * epsilon &&
                           Math.Abs(s1.Mi - s2.Mi) < s1.Mi * epsilon &&
                           Math.Abs(s1.Gama - s2.Gama) < s1.Gama * epsilon &&
                           Math.Abs(s1.MSouc - s2.MSouc) < s1.MSouc * epsilon &&
                           Math.Abs(s1.GamaV - s2.GamaV) < s1.GamaV * epsilon;
                }

                /// <summary>
                /// A constant hash puts all materials in one bucket, so the dictionary decides
                /// matches by Equals alone; a hash built from the values could not agree with
                /// tolerance-based equality.
                /// </summary>
                public int GetHashCode(Material_data obj)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// One point record: id, x, y, z, water level and Skala, plus its layers as a level and a
        /// material id each. On disk a record takes 28 bytes plus 8 per layer, with the layer count
        /// written between the water level and Skala.
        /// </summary>
        public class Data_in_point
        {
            public int id { get; private set; }
            public double[] coordinate { get; private set; } = new double[3];
            public double Z1Vody { get; private set; }
            public int Skala { get; private set; }
            public List<Data_Geotechnical_layer> geotechnical_data = new List<Data_Geotechnical_layer> { };

            public Data_in_point() { }
            /// <summary>
            /// The layers are built from the thicknesses, starting at the last coordinate, the
            /// terrain level.
            /// </summary>
            public Data_in_point(int id, double[] coordinate, double Z1Vody, int Skala, List<int> material_ix, List<double> lenght_layers, bool globalAxisDown)
            {
                this.id = id;
                this.coordinate = coordinate;
                this.Z1Vody = Z1Vody;
                this.Skala = Skala;

                this.geotechnical_data = Data_Geotechnical_layer.FillData(material_ix, lenght_layers, coordinate.Last(), globalAxisDown);
            }
            /// <summary>
            /// Reads one record at start_index and moves start_index past it, so consecutive calls
            /// walk through a block.
            /// </summary>
            public Data_in_point(byte[] array, ref int start_index)
            {
                id = BitConverter.ToInt32(array, start_index);
                start_index += 4;
                coordinate[0] = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                coordinate[1] = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                coordinate[2] = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                Z1Vody = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                int pocet_vrstev = BitConverter.ToInt32(array, start_index);
                start_index += 4;
                Skala = BitConverter.ToInt32(array, start_index);
                start_index += 4;

                // Each layer thickness is rebuilt as the distance from the previous level,
                // starting at the point's z.
                double last_z = coordinate[2];
                for (int r = 0; r < pocet_vrstev; r++)
                {
                    // Within a layer entry the float level comes first, and the int material id 4
                    // bytes later.
                    int material = BitConverter.ToInt32(array, start_index + 4);
                    double Z = BitConverter.ToSingle(array, start_index);
                    start_index += 8;
                    // This depth calculation reverses FillData, though float rounding may make H
                    // read back from the file differ slightly from H at write time.
                    geotechnical_data.Add(new Data_Geotechnical_layer(material, Z, Math.Abs(Z - last_z)));
                    last_z = Z;
                }
            }
            #region Filedata write - solder
            /// <summary>
            /// Writes the three point blocks contiguously from the current position: element points
            /// by ascending id, result-node points by descending id, grid points by ascending id.
            /// It then stores the start offset and the three counts. Nothing is written when all
            /// three are empty.
            /// </summary>
            public static void Write(BinaryWriter br, ref int[] header_array, FileISB filedata)
            {
                if (filedata != null)
                {
                    if (filedata.sondy_teziste.Count() > 0 || (filedata.sondy_invidual_point.Count() > 0 || (filedata.sondy_obdel.Count() > 0)))
                    {
                        long startBlock = br.BaseStream.Position;
                        write_data(filedata.sondy_teziste.Values.OrderBy(x => x.id).ToList());
                        // Keys are negated node ids, so descending order lists nodes by ascending
                        // id; e.g. keys -1, -3, -2 are written as -1, -2, -3.
                        write_data(filedata.sondy_invidual_point.Values.OrderByDescending(x => x.id).ToList());
                        write_data(filedata.sondy_obdel.Values.OrderBy(x => x.id).ToList());

                        header_array[Header.e_ix.SIX_NBOD_TAB.GetHashCode()] = checked((int)startBlock);
                        header_array[Header.e_ix.SIX_POCNE.GetHashCode()] = filedata.sondy_teziste.Count();
                        header_array[Header.e_ix.SIX_POCIN.GetHashCode()] = filedata.sondy_invidual_point.Count();
                        header_array[Header.e_ix.SIX_POCNC.GetHashCode()] = filedata.sondy_obdel.Count();
                    }
                }
                void write_data(List<Data_in_point> sondy)
                {
                    foreach (Data_in_point point in sondy)
                    {
                        int number_data = point.geotechnical_data.Count;
                        br.Write(point.id);
                        // The reader expects three floats here, matching the three-entry
                        // coordinate arrays.
                        Functions.WriteAsFloat(br, point.coordinate);
                        br.Write((float)point.Z1Vody);
                        br.Write(number_data);
                        br.Write(point.Skala);
                        foreach (Data_Geotechnical_layer layer in point.geotechnical_data)
                        {
                            br.Write((float)layer.Z);
                            br.Write(layer.CMat);
                        }
                    }
                }
            }
            #endregion

            #region filedata read - solder
            /// <summary>
            /// Reads the blocks in the order they were written, passing the running offset by ref
            /// so each block starts where the previous one ended. Dictionary.Add throws on a
            /// repeated id within a block.
            /// </summary>
            public static void Read(ref FileISB fileISB, byte[] array, int block_start_adress, int number_elem, int number_node, int number_obdel)
            {
                //nacitanie objektu v danej adresej
                //element
                for (int r = 0; r < number_elem; r++)
                {
                    FileISB.Data_in_point created = new FileISB.Data_in_point(array, ref block_start_adress);
                    fileISB.sondy_teziste.Add(created.id, created);
                }
                //nodes ok
                for (int r = 0; r < number_node; r++)
                {
                    FileISB.Data_in_point created = new FileISB.Data_in_point(array, ref block_start_adress);
                    fileISB.sondy_invidual_point.Add(created.id, created);
                }
                //obdelnik
                for (int r = 0; r < number_obdel; r++)
                {
                    FileISB.Data_in_point created = new FileISB.Data_in_point(array, ref block_start_adress);
                    fileISB.sondy_obdel.Add(created.id, created);
                }
            }
        #endregion
        }

        /// <summary>
        /// One layer under a point: CMat is the 1-based material id, Z the level at the layer's
        /// bottom and H its thickness.
        /// </summary>
        public class Data_Geotechnical_layer
        {
            public int CMat { get; private set; } //reference to list
            public double Z { get; private set; }
            public double H { get; private set; }

            public Data_Geotechnical_layer() { }
            public Data_Geotechnical_layer(int material_ix, double Z, double lenght_layer)
            {
                this.CMat = material_ix;
                this.Z = Z;
                H = lenght_layer;
            }

            /// <summary>
            /// Walks from the terrain z by each thickness, adding when globalAxisDown and
            /// subtracting otherwise. Zero or negative thicknesses become 0 and repeat the previous
            /// level. E.g. terrain 100, axis up, thicknesses 2, 0, 3 give Z 98, 98, 95.
            /// </summary>
            public static List<Data_Geotechnical_layer> FillData(List<int> material_ix, List<double> lenght_layers, double Z_coordinate_terrain, bool globalAxisDown)
            {
                List<Data_Geotechnical_layer> rezult = new List<Data_Geotechnical_layer>();
                double last_Z = Z_coordinate_terrain;
                for (int r = 0; r < material_ix.Count; r++)
                {
                    double lenght_layer = 0;
                    if (lenght_layers[r] > 0)
                    {
                        lenght_layer = (lenght_layers[r]);
                        last_Z += globalAxisDown ? lenght_layer : -lenght_layer;
                    }
                    rezult.Add(new Data_Geotechnical_layer(material_ix[r], last_Z, lenght_layer));
                }
                return rezult;
            }
        }
        #endregion


        #region Header defintion
        /// <summary>
        /// Slot positions in the 64-int header. An enum's GetHashCode returns its underlying int,
        /// and the code uses that as the array index. Explicit values fix the slots; e.g. SIX_NBEAM
        /// is 5 after SIX_NN = 4, SIX_MAT_TAB is 24 and SIX_DIM is 63.
        /// </summary>
        public static class Header
        {
            public enum e_ix
            {
                SIX_VERZIA, //0
                SIX_SUBVERZIA = 11, //11
                SIX_MODEL = 1, //1
                SIX_NDIM = 2, //2
                SIX_NN = 4, //4                
                SIX_NBEAM,  //5
                SIX_NELEM, //6
                SIX_NBRIK,//7
                SIX_POCNE = 20,
                SIX_POCIN,
                SIX_MAT_POC,
                SIX_MAT_BYTE,
                SIX_MAT_TAB,
                SIX_NBOD_TAB,
                SIX_POCNC,
                SIX_MAXVRSTEV = 29,
                SIX_DIMIX = 55,
                SIX_DIM = 63
            }
            /// <summary>
            /// Each header slot is 4 bytes, so the header takes 256 bytes.
            /// </summary>
            public const int value_size = sizeof(int);
            public const int number_int_header = 64;
        }
        #endregion
    }
}
