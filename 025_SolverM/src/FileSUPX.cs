/*
 * Builds, reads and writes a binary table of structural supports for a finite-element solver.
 * TryCreate turns nodal, line and surface supports from VelkaData into flat Data records through
 * Components. Components also appends friction records, and rotation matrices are shared through a
 * tolerance-keyed dictionary whose index 0 is the global identity. TryWrite writes a 256-int
 * header, then the support records, their 28-byte additional records, the rotation matrices and
 * the friction records, and fills the header with each block's offset, record size and count;
 * TryRead walks the same header slots to rebuild the lists. Soil-edge springs can be appended
 * after creation, and FindIndexForDef maps a support back to the 1-based index that Data.Write
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using SolverMc;
using static SolverM.FilPXDS;
using static SolverM.FileLX.NodalLoad;
using static SolverM.Errors;
using element_tria6 = System.Collections.Generic.List<SolverM.FileSP.Dataa>;
using static SolverM.VelkaData;


namespace SolverM
{
    /// <summary>
    /// Parameter for supports + rotation matrix for fem
    /// </summary>
    [Serializable]
    public class FileSUPX
    {
        /// <summary>
        /// Header file FileSUPX
        /// </summary>
        [Serializable]
        public static class Header
        {
            /// <summary>
            /// Size of one int
            /// </summary>
            public const int value_size = 4;
            /// <summary>
            /// Number int values of header 
            /// </summary>
            public const int number_int_header = 256;
            /// <summary>
            /// Json enum name
            /// </summary>
            public enum e_ix
            {
                /// <summary>
                /// File version
                /// </summary>
                SPX_VERZIA = 0,
                /// <summary>
                /// File sub version
                /// </summary>
                SPX_SUBVERZIA = 11,
                /// <summary>
                /// Model type
                /// </summary>
                SPX_MODEL = 1,
                /// <summary>
                /// Task dimension
                /// </summary>
                SPX_NDIM = 2,
                /// <summary>
                /// All degrees of freedom
                /// </summary>
                SPX_JF = 3,
                /// <summary>
                /// Number od nodes
                /// </summary>
                SPX_NN = 4,
                /// <summary>
                /// Number od beam
                /// </summary>
                SPX_NBEAM = 5,
                /// <summary>
                /// Number od elements
                /// </summary>
                SPX_NELEM = 6,
                /// <summary>
                /// Number od bricks
                /// </summary>
                SPX_NBRIK = 7,
                /// <summary>
                /// The soil table size 
                /// </summary>
                SPX_KONT = 8,
                /// <summary>
                /// The soil table size, only for member elements
                /// </summary>
                SPX_KONTB = 9,
                /// <summary>
                /// Size of support record for one node
                /// </summary>
                SPX_SUP_NREC = 10,
                /// <summary>
                /// Geometric non-linearity
                /// </summary>
                SPX_NGEOM = 12,
                /// <summary>
                /// Physical non-linearity
                /// </summary>
                SPX_NPHYS = 13,
                /// <summary>
                /// Order of calculation
                /// </summary>
                SPX_RAD = 14,
                /// <summary>
                /// Plates calculation by Kirchoff theory
                /// </summary>
                SPX_PLATEKIRCH = 15,
                /// <summary>
                /// Exclusion of finite elementes from the calculation
                /// </summary>
                SPX_EXCL = 16,
                /// <summary>
                /// Modifications of bending stifness for Springs
                /// </summary>
                SPX_PLHIN = 17,
                /// <summary>
                /// Unilateral conditions
                /// </summary>
                SPX_UNILAT = 18,
                /// <summary>
                /// Method of the treatment of contact problems
                /// </summary>
                SPX_CONTACT = 19,
                /// <summary>
                /// Type of element 
                /// </summary>
                SPX_NTYPELEM = 20,
                /// <summary>
                /// Type of bricks
                /// </summary>
                SPX_NTYPBRIK = 21,
                //next items are not in the document
                /// <summary>
                /// The size of modul dimiex
                /// </summary>
                SPX_DIMIX = 55,
                /// <summary>
                /// The size of unit nodal supports for nodes
                /// </summary>
                SPX_NODE_POC = 60,
                /// <summary>
                /// Number of bytes of the unit nodal support
                /// </summary>
                SPX_NODE_BYTE = 61,
                /// <summary>
                /// Address of the table with nodal supports
                /// </summary>
                SPX_NODE_TAB = 62,
                /// <summary>
                /// Number of supports is arranged to nodes 
                /// </summary>
                SPX_NODE_NODE_POC = 69,
                /// <summary>
                /// Number of supports is arranged to lines
                /// </summary>
                SPX_NODE_LINE_POC = 70,
                /// <summary>
                /// Header slot that Data.Write fills with the number of distinct NUM_macro values
                /// among line-support records (ITYP 1), next to SPX_NODE_LINE_POC which counts
                /// distinct node and line pairs.
                /// </summary>
                SPX_LINE_POC = 71,
                //FEM transpormation rotation and Friction            
                /// <summary>
                /// The sizwwe of record name SPX_TR
                /// </summary>
                SPX_TR_POC = 63,
                /// <summary>
                /// The recored size of transformation matrix
                /// </summary>
                SPX_TR_BYTE = 64,
                /// <summary>
                /// Adress of the record with transformation matrix
                /// </summary>
                SPX_TR_TAB = 65,
                /// <summary>
                /// The count of the record SPX_FR
                /// </summary>
                SPX_FR_POC = 66,
                /// <summary>
                /// The unite of the recored for friction record
                /// </summary>
                SPX_FR_BYTE = 67,
                /// <summary>
                /// Adress of the friction record
                /// </summary>
                SPX_FR_TAB = 68,
                //geo 2d transpormation rotation and Friction            
                /// <summary>
                /// The sizwwe of record name SPH_
                /// </summary>
                SPH_NODE_POC = 80,
                /// <summary>
                /// Adress of the record
                /// </summary>
                SPH_NODE_TAB = 81,
                /// <summary>
                /// The sizwwe of record name SPS_
                /// </summary>
                SPS_NODE_POC = 90,
                /// <summary>
                /// Adress of the record
                /// </summary>
                SPS_NODE_TAB = 91,
                /// <summary>
                /// The size of additional data for supports
                /// </summary>
                SPX_SUP_ADD_POC = 100,
                /// <summary>
                /// Address of the supports additional records
                /// </summary>
                SPX_SUP_ADD_TAB = 101,
            }
        }
        /// <summary>
        /// Header for fileSUPX
        /// </summary>
        public int[] header_array = new int[Header.number_int_header];
        /// <summary>
        /// Support values for nodes or surfaces or lines
        /// </summary>
        public List<Data> support = new List<Data>();
  
        /// <summary>
        /// Dictionary for all supports IDIR, line,surface,node ID
        /// </summary>
        public Dictionary<(int, int, int), int> support_dic = new Dictionary<(int, int, int), int>();
        public HashSet<Data> support_set = new HashSet<Data>();
        public List<(int, int, int)> support__int = new List<(int, int, int)>();
        /// <summary>
        /// Friction records for supports
        /// </summary>
        public List<FrictionPipfas> friction_pipfas = new List<FrictionPipfas>();
        /// <summary>
        /// transformation matrix for rotation values
        /// </summary>
        public List<TransformationMatrix> transformation_matrix = new List<TransformationMatrix>();
        /// <summary>
        /// For creation and comparation transformation matrix
        /// </summary>
        public Dictionary<TransformationMatrix, int> transformation_matrix_dic = new Dictionary<TransformationMatrix, int>(new TransformationMatrix.RotationComparer());

        #region  TryRead TryCreate TryWrite
        /// <summary>
        /// Try create file FileSUPX 
        /// </summary>
        /// <param name="task"></param> analysis task
        /// <param name="taskInfo"></param> task information
        /// <param name="input"></param> input file for write
        /// <param name="VD"></param> Velka data
        /// <param name="header"></param> file header FEM
        /// <param name="supx"></param> supx class file
        /// <returns>true if is ok</returns>
        public static bool TryCreate(AnalysisTask task, MinorTask.TaskInfo taskInfo, FilesMy input, int ix, VelkaData VD,
            HeaderFile header, out FileSUPX supx)
        {
            bool tC = false;
            // A fresh instance, so every list is empty and every header slot is zero until the
            // fill steps below run.
            supx = new FileSUPX();
            //first defaul rotation in global coordinate need for supports 
            supx.transformation_matrix_dic.Add(new TransformationMatrix(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, e_matrix_format.line), 0);
            // Nodal, line and surface records are appended in that order, after the identity
            // matrix has claimed index 0 in transformation_matrix_dic; AddRotation then hands out
            // 1, 2, ... to real rotations, so ISUR 0 on a record means global axes.
            FillNodeSupport(supx, VD.supports.nodal_support);

            // Line supports need the mesh and line definitions to get each node's tangent, its
            // rotation and its tributary length; a line with no mesh nodes aborts the whole
            // creation with error 10401.
            FillLineSupport(supx, VD.supports.line_support, VD.mesh, VD.lines, VD.members.member);
            FillSurfaceSupport(supx, VD.supports.surface_support);
            // The type pattern both rules out null and checks the runtime type, so any other
            // reduction kind adds nothing here.
            if (task.analysis.reduction is not null and ReductionMassToNode)
            {
                // Each reduced node gets three rigid rotational restraints, one each about x, y
                // and z.
                ReductionMassToNode reduce = (ReductionMassToNode)task.analysis.reduction;
                for (int i = 0; i < reduce.node_data.Count(); i++)
                {
                    //stock support
                    List<Spring_base> stock_stiffness = new();
                    // A rigid linear spring goes through Components as KSUPP 0 with CSPRING 0, the
                    // form used for fixed directions.
                    stock_stiffness.Add(new Spring_linear(direction.phi_x, rigid: true));
                    stock_stiffness.Add(new Spring_linear(direction.phi_y, rigid: true));
                    stock_stiffness.Add(new Spring_linear(direction.phi_z, rigid: true));
                    // Components runs once per reduced node; with only linear springs it adds no
                    // friction records, so repeating it has no side effect on friction_pipfas.
                    List<Data> stock_stiffness_support = Components(supx, stock_stiffness);
                    for (int j = 0; j < stock_stiffness_support.Count(); j++)
                    {
                          // Each record has ITYP 0, NUM_macro equal to the node id, and the
                          // ReductionMass tag with the node id as object_orig_id, so Data.Write
                          // also emits a 28-byte additional record for it.
                          supx.support.Add(new Data(reduce.node_data[i].node_id_result, 0, reduce.node_data[i].node_id_result, 0, 0, 0, stock_stiffness_support[j], 0, Data.type_add.ReductionMass, reduce.node_data[i].node_id_result));
                    }
                }
            }

            // Nodes returned here get a soft spring on the seventh degree of freedom.
            var warping_supports = Supports.GetWarpingSupportsForSingulatityTreatment(VD);
            if (warping_supports.Count > 0)
            {
                List<Spring_base> stock_stiffness7 = new();
                // Non-rigid with c 0.001, so Components yields NPAR 7, KSUPP 1 and CSPRING 0.001.
                stock_stiffness7.Add(new Spring_linear(direction.dof_7, c: 0.001, rigid: false));
                List<Data> stock_stiffness_support7 = Components(supx, stock_stiffness7);
                foreach (int id_node in warping_supports)
                {
                    // One record per node from the single template; the type stays None, so no
                    // additional record is written for these.
                    supx.support.Add(new Data(id_node, 0, id_node, 0, 0, 0, stock_stiffness_support7[0], 0));
                }
            }


            // The count given to the FEM header is the list size. Data.Write later writes its own
            // count into SPX_NODE_POC, which leaves out records filtered for membrane models, so
            // the two can differ.
            header.SetNumberSupportParametrs(supx.support.Count);
            // FillHeader must run after the count above is set, because it copies
            // number_support_parametrs into SPX_SUP_NREC.
            FillHeader(supx.header_array, header);

            return tC;
        }

        ///<summary>
        ///Creation of FileSupx by node
        ///</summary>
        ///<param name="node"></param> list of nodes ...</param>
        ///<param name="supx"></param> supx class file
        /// <returns>true if is ok</returns>
        public static bool TryCreate(List<int> node, HeaderFile header, out FileSUPX supx)
        {
            bool tC = false;
            // Same start as the full TryCreate: fresh instance, then the identity matrix at
            // dictionary index 0 so that ISUR 0 stays global.
            supx = new FileSUPX();
            //first defaul rotation in global coordinate need for supports 
            supx.transformation_matrix_dic.Add(new TransformationMatrix(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }, e_matrix_format.line), 0);
            //supporty defaul
            List<Spring_base> support_define = new List<Spring_base>(3);
            // x is fixed (rigid, KSUPP 0, CSPRING 0), while y and z become soft springs with c
            // 0.001 and KSUPP 1.
            support_define.Add(new Spring_linear(direction.x, null, rigid: true));
            support_define.Add(new Spring_linear(direction.y, 0.001, rigid: false));
            support_define.Add(new Spring_linear(direction.z, 0.001, rigid: false));
            //creation SPPX file
            List<Data> spring_ = Components(supx, support_define);

            // Records are node-major: for nodes [5, 9] the list becomes 5x, 5y, 5z, 9x, 9y, 9z.
            // Data.Write re-sorts by node and NPAR anyway.
            for (int i = 0; i < node.Count; i++)
            {
                for (int j = 0; j < spring_.Count; j++)
                {
                    supx.support.Add(new Data(node[i], 0, node[i], 0, 0, 0, spring_[j], 0));
                }
            }
            // Adds the node count to SPX_NODE_NODE_POC; when TryWrite runs, Data.Write overwrites
            // that slot with the number of distinct ITYP 0 nodes it wrote.
            supx.header_array[FileSUPX.Header.e_ix.SPX_NODE_NODE_POC.GetHashCode()] += node.Count;



            // The count must be set before FillHeader copies it into SPX_SUP_NREC.
            header.SetNumberSupportParametrs(supx.support.Count);
            FillHeader(supx.header_array, header);
            return tC;
        }
        /// <summary>
        /// Try read file FileSUPX 
        /// </summary>
        /// <param name="folder_file">Path to the file</param>
        /// <param name="read_supx">File return</param>
        /// <returns>true if is ok</returns>
        public static bool TryRead(string folder_file, out FileSUPX read_supx)
        {
            bool tC = true;
            read_supx = new FileSUPX();
            byte[] array = SolverMc.Functions.ReadBinaryFile(folder_file, FileShare.ReadWrite);

            // The first 256 × 4 = 1024 bytes are the header. The support, additional, rotation and
            // friction blocks are read only when slot 0 (SPX_VERZIA) is at least 572; an older
            // file comes back with its header and empty lists.
            read_supx.header_array = SolverMc.Functions.ConvertByteToArrayInt(array.Take(Header.number_int_header * Header.value_size).ToArray());

            // fix new version >= 572 - header = 256 value, version = 572 SPX_VERZIA
            if (read_supx.header_array[0] >= 572)
            {
                //supporty
                FillReadDataSUP(ref read_supx,array, read_supx.header_array[FileSUPX.Header.e_ix.SPX_NODE_TAB.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_NODE_BYTE.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_NODE_POC.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_SUP_ADD_TAB.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_SUP_ADD_POC.GetHashCode()]);
                //rotation
                FillReadTransformationMatrix(ref read_supx, array, read_supx.header_array[FileSUPX.Header.e_ix.SPX_TR_TAB.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_TR_BYTE.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_TR_POC.GetHashCode()]);
                //friction
                FillReadFrictionPipfas(ref read_supx, array, read_supx.header_array[FileSUPX.Header.e_ix.SPX_FR_TAB.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_FR_BYTE.GetHashCode()],
                    read_supx.header_array[FileSUPX.Header.e_ix.SPX_FR_POC.GetHashCode()]);

            }

            return tC;
        }



        /// <summary>
        /// Try write file FileSUPX 
        /// </summary>
        /// <param name="supx">File SupoortX</param>
        /// <param name="file_path">Path of the file</param>
        /// <param name="file_name">FileName</param>
        /// <param name="input"></param> Read deata frome file
        /// <param name="set"></param> Set Velka data
        /// <returns>true if is ok</returns>
        public static bool TryWrite(FileSUPX supx, string file_path, string file_name, string back_up_add_name, FilesMy input, int set)
        {
            bool tC = true;

            CommonFunctions.TryFileBackupInDebugString(file_path, set, back_up_add_name);
            // The file is assembled in memory and handed to input only at the end, so an exception
            // part way through adds nothing to input.
            using (MemoryStream ms = new MemoryStream())
            {
                //write to file
                BinaryWriter bw = new BinaryWriter(ms);
                // Skips 256 × 4 = 1024 bytes so the first block starts right after the header. The
                // header itself is written last because each block's offset, record size and count
                // are known only after that block is written.
                bw.Seek(supx.header_array.Length * FileSUPX.Header.value_size, SeekOrigin.Begin);
                //Pole supportov
                Data.Write(bw, ref supx.header_array, ref supx.support, ReadData.GetModelTypeByInt(supx.header_array[FileSUPX.Header.e_ix.SPX_MODEL.GetHashCode()]));
   
                //Pole rotation matrix
                if (supx.transformation_matrix_dic.Count > 1)
                {
                    //comparation add 0
                    supx.transformation_matrix_dic.Remove(supx.transformation_matrix_dic.First().Key);
                    // When rotations were registered, the identity key (added first, value 0) is
                    // removed and the rest are written in enumeration order, so file matrix k
                    // matches ISUR k: for {I:0, A:1, B:2} the file holds A then B, and ISUR 2
                    // points to B. The removal changes supx's own dictionary. With only the
                    // identity present, the transformation_matrix list filled by TryRead is
                    // written instead; for a freshly created file it is empty and the TR slots
                    // stay 0.
                    TransformationMatrix.Write(bw, ref supx.header_array, supx.transformation_matrix_dic.Keys.ToList());
                }
                else
                    TransformationMatrix.Write(bw, ref supx.header_array, supx.transformation_matrix);
                //Pole supportov
                FrictionPipfas.Write(bw, ref supx.header_array, supx.friction_pipfas);

                // Returns to offset 0 to overwrite the space reserved for the header, now holding
                // the offsets filled in by the three Write calls.
                bw.Seek(0, SeekOrigin.Begin);
                //write HEADER
                for (int i = 0; i < FileSUPX.Header.number_int_header; i++)
                {
                    // All 256 ints are written, including slots this class never sets, which stay
                    // zero or keep the values read by TryRead.
                    bw.Write(supx.header_array[i]);
                }
                // Flushes the writer into the MemoryStream before ToArray copies its bytes.
                bw.Flush();

                // The complete byte image, header first, is registered in input under file_name.
                input.AddFile(new FilesMy.File(file_name, ms.ToArray()));

            }

            return tC;
        }

        ///<summary>
        ///Add soilin springs singularity
        ///</summary>
        /// <param name="supx">File SupoortX</param>
        /// <param name="sp0">File sp</param>
        /// <param name="fileSStif">Sstif file</param>
        ///<param name="margin_elem"></param>List of margin elemets
        ///<param name="mesh"></param>Mesh
        /// <returns>true if is ok</returns>
        public static bool TryAddSoilinSupports(ref FileSUPX supx, FileSUPX supx_orig, FileSSTIF fileSStif, Mesh mesh,
            Dictionary<int, (element_tria6 margin_elem, int soil_layer)> margin_elem,
            FileSP0 sp0, List<VelkaData.Mesh.Mto.Macro2d> list_macro_2d)
        {
            bool tC = true;
            // A null margin_elem adds nothing and still returns true.
            if (margin_elem != null)
            {
                // Values are combined through NodalLoadBase.AddValue; the SortedDictionary makes
                // the new supports come out in ascending key order.
                var values = new SortedDictionary<Tuple<int, int>, double>();
                // The key of margin_elem selects the soil stiffness in sp0.stiffness_soil, while
                // soil_layer travels separately into the values key.
                foreach (var SOIL_Layer in margin_elem)
                {
                    for (int j = 0; j < SOIL_Layer.Value.margin_elem.Count; j++)
                    {
                        // Only margin edges with sousedi false contribute; the rest are skipped.
                        if (SOIL_Layer.Value.margin_elem[j].sousedi == false)
                        {
                            // Both C1 and C2x must be positive; otherwise the edge adds no spring.
                            if ((sp0.stiffness_soil[SOIL_Layer.Key].C1 > 0) && (sp0.stiffness_soil[SOIL_Layer.Key].C2x > 0))
                            {
                                //C1 - kn/m/m
                                //C2 - kn/m as area
                                //from default 
                                //--------------
                                //C1 = 4,81 MN/m/m
                                //C2x = 1,71 Mn/m
                                //C2y = 2,46 Mn/m

                                double dl_node = mesh.CalcDistance(SOIL_Layer.Value.margin_elem[j].node_1, SOIL_Layer.Value.margin_elem[j].node_2, true, null);
                                // Half of sqrt(C1 × C2x) × 1.30 × edge length goes to each end.
                                // With C1 4810, C2x 1710 and an edge 2.0 long: sqrt(8225100) ≈
                                // 2867.9, × 1.30 ≈ 3728.3, × 2.0 / 2 ≈ 3728.3 for each endpoint.
                                double result = Math.Sqrt(sp0.stiffness_soil[SOIL_Layer.Key].C1 * sp0.stiffness_soil[SOIL_Layer.Key].C2x) * 1.30 * dl_node / 2;

                                //1 edge surface margin
                                if (!supx_orig.support.Any(x => x.node_id == SOIL_Layer.Value.margin_elem[j].node_1))
                                {
                                    // A node is skipped if supx_orig has any support record with
                                    // that node id, in any direction. Otherwise it is listed in
                                    // fileSStif and gets the half-edge value; a node shared by two
                                    // margin edges is passed to AddValue once per edge.
                                    fileSStif.support_node_add_suboil.Add(SOIL_Layer.Value.margin_elem[j].node_1);
                                    NodalLoadBase.AddValue(SOIL_Layer.Value.margin_elem[j].node_1, SOIL_Layer.Value.soil_layer, result, values);
                                }

                                if (!supx_orig.support.Any(x => x.node_id == SOIL_Layer.Value.margin_elem[j].node_2))
                                {
                                    fileSStif.support_node_add_suboil.Add(SOIL_Layer.Value.margin_elem[j].node_2);
                                    // Same rule for the second endpoint of the edge.
                                    NodalLoadBase.AddValue(SOIL_Layer.Value.margin_elem[j].node_2, SOIL_Layer.Value.soil_layer, result, values);
                                }

                            }
                        }

                    }

                }
                foreach (var value in values)
                {
                    // Each key becomes a vertical spring: the inner template has NPAR 3, KSUPP 1
                    // and CSPRING equal to the combined value. The record is tagged
                    // Geotechnical2dModel with the key's second part as object_orig_id, so
                    // Data.Write writes an additional record for it.
                    supx.support.Add(new Data(value.Key.Item1, 0, value.Key.Item1, 0, 0, 0, new Data(0, 3, 0, 0, 1, 0, 0, value.Value, 0, 0), 0, Data.type_add.Geotechnical2dModel, value.Key.Item2));
                }
            }
            return tC;
        }
        /// <summary>
        /// Maps an angle in degrees, sign ignored, to a coefficient from a four-point table
        /// covering 0 to 2π; any angle outside that range throws.
        /// </summary>
        public static double KappaAlfa(double alfa)
        {
            // Degrees to radians, then absolute value: -90 gives π/2, and 720 gives 4π, which the
            // range check below rejects.
            double alfa_ = Math.Abs(alfa / 180 * Math.PI);
            double kappa = 0;
            List<(double, double)> kappa_alfa = new List<(double, double)>();
            // Table of angle in radians and coefficient: 0 → 1, π/2 → 0.63662, π → 4/9, 2π → 1/3.
            kappa_alfa.Add((0, 1));
            kappa_alfa.Add((Math.PI / 2, 0.63662));
            kappa_alfa.Add((Math.PI, (4.0 / 9.0)));
            kappa_alfa.Add((2 * Math.PI, (1.0 / 3.0)));

            // 400 degrees is about 6.98 rad, which exceeds 2π ≈ 6.28, so it throws; 0 and 360 are
            // still accepted.
            if ((kappa_alfa.First().Item1 > alfa_) || (kappa_alfa.Last().Item1 < alfa_))
            {
                throw new System.Exception("Wrong angle for calculate Kappa alfa");
            }
            // Pairs of neighbouring table points are scanned; an exact match on either point is
            // checked first. 0, 90, 180 and 360 degrees convert to exactly the table angles, so
            // 180 returns 4/9 when i = 1.
            for (int i = 0; i < kappa_alfa.Count - 1; i++)
            {
                if (kappa_alfa[i].Item1 == alfa_)
                {
                    kappa = kappa_alfa[i].Item2;
                    break;
                }
                else if (kappa_alfa[i + 1].Item1 == alfa_)
                {
                    kappa = kappa_alfa[i + 1].Item2;
                    break;
                }
                else if (kappa_alfa[i].Item1 < alfa_ && kappa_alfa[i + 1].Item1 > alfa_)
                {
                    double check = alfa_ / (kappa_alfa[i + 1].Item1 - kappa_alfa[i].Item2);
                    // For an angle strictly between two table angles, kappa comes from
                    // SolverMc.Functions.LinearInterpolation given the bracketing pair's
                    // coefficients, 0 and the ratio computed just above.
                    kappa = SolverMc.Functions.LinearInterpolation(kappa_alfa[i].Item2, kappa_alfa[i + 1].Item2, 0, check);

                    break;
                }
            }

            // kappa stays 0 only if no branch in the loop matched, and the range check above
            // limits the input to 0 through 2π.
            return kappa;
        }

        /// <summary>
        /// Same edge-spring scheme as TryAddSoilinSupports, but the stiffness comes from
        /// sp0.elem_stiffness_soil, the factor is 1 instead of 1.30, nodes listed in node_angle get
        /// extra contributions, and only positive sums become supports.
        /// </summary>
        public static bool TryAddPasternakSupports(ref FileSUPX supx, Mesh mesh, FileSP0 sp0, Dictionary<int, (element_tria6 margin_elem, int soil_layer)> margin_elem, List<(int id, double angle)> node_angle)
        {
            bool tC = true;
            if (margin_elem != null)
            {
                var values = new SortedDictionary<Tuple<int, int>, double>();
                foreach (var SOIL_Layer in margin_elem)
                {
                    for (int j = 0; j < SOIL_Layer.Value.margin_elem.Count; j++)
                    {
                        if (SOIL_Layer.Value.margin_elem[j].sousedi == false)
                        {
                            // A margin key with no entry in elem_stiffness_soil aborts with the
                            // exception below instead of being skipped.
                            if (sp0.elem_stiffness_soil.TryGetValue(SOIL_Layer.Key, out var act_stif))
                            {
                                if ((act_stif.C1 > 0) && (act_stif.C2x > 0))
                                {
                                    //C1 - kn/m/m
                                    //C2 - kn/m as area
                                    //from default 
                                    //--------------
                                    //C1 = 4,81 MN/m/m
                                    //C2x = 1,71 Mn/m
                                    //C2y = 2,46 Mn/m

                                    double dl_node = mesh.CalcDistance(SOIL_Layer.Value.margin_elem[j].node_1, SOIL_Layer.Value.margin_elem[j].node_2, true, null);
                                    // With C1 4810, C2x 1710 and an edge 2.0 long: sqrt(8225100) ≈
                                    // 2867.9, × 1 × 2.0 / 2 ≈ 2867.9 for each endpoint.
                                    double result = Math.Sqrt(act_stif.C1 * act_stif.C2x) * 1 * dl_node / 2;

                                    //1 edge surface margin
                                    if (!supx.support.Any(x => x.node_id == SOIL_Layer.Value.margin_elem[j].node_1))
                                    {
                                        NodalLoadBase.AddValue(SOIL_Layer.Value.margin_elem[j].node_1, SOIL_Layer.Value.soil_layer, result, values);
                                    }

                                    if (!supx.support.Any(x => x.node_id == SOIL_Layer.Value.margin_elem[j].node_2))
                                    {
                                        NodalLoadBase.AddValue(SOIL_Layer.Value.margin_elem[j].node_2, SOIL_Layer.Value.soil_layer, result, values);
                                    }

                                    //3 edge surface margin, remebemer, 1 edge on Pasternak plane is zero stiffness
                                    for (int i = 0; i < node_angle.Count; i++)
                                    {
                                        // When node_1 appears in node_angle, the same half-edge
                                        // value is added to it once more; each matching entry in
                                        // node_angle adds another copy.
                                        if (node_angle[i].id == SOIL_Layer.Value.margin_elem[j].node_1)
                                        {
                                            KappaAlfa(node_angle[i].angle);
                                            NodalLoadBase.AddValue(SOIL_Layer.Value.margin_elem[j].node_1, SOIL_Layer.Value.soil_layer, result, values);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                throw new System.Exception("Error pasternak /!");
                            }

                        }

                    }
                }

                foreach (var value in values)
                {
                    // Keys whose combined value is zero or negative produce no support.
                    if (value.Value > 0)
                    {
                        // Vertical spring (NPAR 3, KSUPP 1) tagged Geotechnical2dModel with the
                        // key's second part as object_orig_id, as in TryAddSoilinSupports.
                        supx.support.Add(new Data(value.Key.Item1, 0, value.Key.Item1, 0, 0, 0, new Data(0, 3, 0, 0, 1, 0, 0, value.Value, 0, 0), 0, Data.type_add.Geotechnical2dModel, value.Key.Item2));
                    }
                }
            }
            return tC;
        }

        /// <summary>
        /// Find index support for deformation, force, ...
        /// </summary>
        /// <param name="type">0 - nodal support, 1 -line support</param>
        /// <param name="line_id">Line ID</param>
        /// <param name="node_id">Node ID</param>
        /// <param name="parametr">Direction 1-7</param>
        /// <returns>Index and Idir - zero when not exist</returns>
        public int FindIndexForDef(int type, int line_id, int node_id, int parametr)
        {
            Data result = null;

            // The lookup is built once, on the first call, from the current support list and keyed
            // by (NUM_macro, node_id, NPAR). Supports appended later are not indexed, and two
            // records with the same key make Dictionary.Add throw.
            if (support_dic.Count == 0)
            {
                int index_dic = 0;
                foreach (var variable in support)
                {
                    support_dic.Add((variable.NUM_macro, variable.node_id, variable.NPAR), index_dic);
                    index_dic++;
                }
            }
            // type must be 0 (nodal) or 1 (line); any other value leaves result null before the
            // return.
            switch (type)
            {
                case 0:
                    // Nodal, reduction, warping and soil records carry NUM_macro equal to the node
                    // id, so a nodal query uses (node, node, direction).
                    if (support_dic.TryGetValue((node_id, node_id, parametr), out var indexdd))
                    {
                        result = support[indexdd];
                    }
                    else
                    {
                        int id_error = 10023;
                        // Raised when the node has no support record in the requested direction,
                        // for example an imposed deformation in z on a node restrained only in x.
                        string warning = "Incorrect definition of the nodal support or the \n imposed nodal deformation in node No. " + node_id + "\n The support is not restrained in the direction concerned.\".";
                        List<int> nodes = new List<int> { node_id };
                        SolverTaskError se = new SolverTaskError(Guid.Empty, id_error, nodes, warning, nodes.ToArray());

                        throw new BaseException(id_error, se, warning);
                    }
                    break;
                case 1:
                    // Line records carry the line id in NUM_macro, so the key is (line, node,
                    // direction).
                    if (support_dic.TryGetValue((line_id, node_id, parametr), out var indexdd_))
                    {
                        result = support[indexdd_];
                    }
                    else
                    {
                        int id_error = 10024;
                        string warning = "Incorrect definition of the linear support or the \n imposed line displacement on line No.  " + line_id + "\n The support is not restrained in the direction concerned.\".";
                        List<int> lines = new List<int> { line_id };
                        SolverTaskError se = new SolverTaskError(Guid.Empty, id_error, lines, warning, new List<int> { node_id }.ToArray(), lines: lines.ToArray());

                        throw new BaseException(id_error, se, warning);
                    }
                    break;
            }

            // Returns Data.index, the 1-based position set by Data.Write when the record was
            // written, or by SetAddDataSupport when read. A record skipped for a membrane model,
            // or read without an additional record, still has index 0.
            return result.index;
        }

        /// <summary>
        /// Find transformation matrix by value
        /// </summary>
        /// <param name="value_id">Value id - rotation</param>
        /// <returns>If not exist null</returns>
        public double[] GetTransformationMatrixByValue(int value_id)
        {
            double[] result = null;

            // value 0 means the global identity and returns null. Other values are looked up by a
            // linear scan of the dictionary values, and the matrix is returned in its stored
            // column layout.
            if (value_id != 0)
            {
                result = transformation_matrix_dic.Where(x => x.Value == value_id).FirstOrDefault().Key.matrix;
            }

            return result;
        }
        #endregion
        #region Fill

        /// <summary>
        /// Fill header values from FEM header
        /// </summary>
        /// <param name="header_array">Header array</param>
        /// <param name="header">File header FEM</param>
        private static void FillHeader(int[] header_array, HeaderFile header)
        {
            // Each enum member's GetHashCode is its integer value, so every line writes one FEM
            // header field into the slot that member names.
            header_array[FileSUPX.Header.e_ix.SPX_VERZIA.GetHashCode()] = header.version;
            header_array[FileSUPX.Header.e_ix.SPX_MODEL.GetHashCode()] = header.model;
            header_array[FileSUPX.Header.e_ix.SPX_NDIM.GetHashCode()] = header.dimension;
            header_array[FileSUPX.Header.e_ix.SPX_JF.GetHashCode()] = header.DOF;
            header_array[FileSUPX.Header.e_ix.SPX_NN.GetHashCode()] = header.number_nodes;
            header_array[FileSUPX.Header.e_ix.SPX_NBEAM.GetHashCode()] = header.number_beam;
            header_array[FileSUPX.Header.e_ix.SPX_NELEM.GetHashCode()] = header.number_element;
            header_array[FileSUPX.Header.e_ix.SPX_NBRIK.GetHashCode()] = header.number_brick;
            // These header fields are stored through GetHashCode, which turns each value into the
            // int kept in the slot.
            header_array[FileSUPX.Header.e_ix.SPX_KONT.GetHashCode()] = header.subsoil_surface.GetHashCode();
            header_array[FileSUPX.Header.e_ix.SPX_KONTB.GetHashCode()] = header.subsoil_member.GetHashCode();
            header_array[FileSUPX.Header.e_ix.SPX_SUP_NREC.GetHashCode()] = header.number_support_parametrs;
            header_array[FileSUPX.Header.e_ix.SPX_SUBVERZIA.GetHashCode()] = header.sub_version;
            header_array[FileSUPX.Header.e_ix.SPX_NGEOM.GetHashCode()] = header.nonlinearity_geometric.GetHashCode();
            header_array[FileSUPX.Header.e_ix.SPX_NPHYS.GetHashCode()] = header.nonlinearity_physical.GetHashCode();
            header_array[FileSUPX.Header.e_ix.SPX_RAD.GetHashCode()] = header.order_calculation;
            // SPX_NTYPELEM and SPX_NTYPBRIK receive number_element and number_brick, the same
            // values as SPX_NELEM and SPX_NBRIK.
            header_array[FileSUPX.Header.e_ix.SPX_NTYPELEM.GetHashCode()] = header.number_element;
            header_array[FileSUPX.Header.e_ix.SPX_NTYPBRIK.GetHashCode()] = header.number_brick;
            // 256 matches Header.number_int_header, the header length in ints.
            header_array[FileSUPX.Header.e_ix.SPX_DIMIX.GetHashCode()] = 256;
        }

        /// <summary>
        /// Read supports and their additional records
        /// </summary>
        private static void FillReadDataSUP(ref FileSUPX supx, byte[] array, int block_start_adress, int block_size, int number_data, int block_start_adress_add_data, int number_data_add_data)
        {
            // Record i starts at block_start_adress + i × block_size; with the table at 1024 and
            // 60-byte records, record 2 starts at 1144.
            for (int i = 0; i < number_data; i++)
            {
                Data data = new Data(array, block_start_adress + i * block_size);
                supx.support.Add(data);
            }
            //additional records, index of support starts from 1
            for (int i = 0; i < number_data_add_data; i++)
            {
                // Additional records are 28 bytes each: four ints, one unused int and one double.
                int start = block_start_adress_add_data + i * 28;
                // The first int is the support's 1-based index, so it maps to list position index
                // − 1. This works because Data.Write numbers records in the order it writes them,
                // the same order read here.
                supx.support[BitConverter.ToInt32(array, start) - 1].SetAddDataSupport(array, start);
            }
        }

        /// <summary>
        /// Read transformation matrixes
        /// </summary>
        private static unsafe void FillReadTransformationMatrix(ref FileSUPX supx, byte[] array, int block_start_adress, int block_size, int number_data)
        {
            // The array is pinned so the raw pointer stays valid while doubles are decoded from
            // it.
            fixed (byte* pointer = &array[0])
            {
                // block_size is bytes per matrix; 72 bytes / 8 gives 9 values for a 3×3 matrix.
                int count_values = block_size / sizeof(double);
                for (int i = 0; i < number_data; i++)
                {
                    // Read matrices are flagged column, so the constructor stores them as read
                    // with no reordering.
                    supx.transformation_matrix.Add(new TransformationMatrix(SolverMc.Functions.ConvertByteToArrayDouble(pointer, count_values, block_start_adress + i * block_size), e_matrix_format.column));
                }
            }
        }

        /// <summary>
        /// Read friction records
        /// </summary>
        private static void FillReadFrictionPipfas(ref FileSUPX supx, byte[] array, int block_start_adress, int block_size, int number_data)
        {
            for (int i = 0; i < number_data; i++)
            {
                // Each record starts at block_start_adress + i × block_size, and the constructor
                // decodes one int and seven doubles from there.
                supx.friction_pipfas.Add(new FrictionPipfas(array, block_start_adress + i * block_size));
            }
        }

        /// <summary>
        /// Creation of support records from spring definitions
        /// </summary>
        /// <param name="supx">supx class file</param>
        /// <param name="sup">Springs of the support</param>
        /// <returns>Support records without node</returns>
        private static List<Data> Components(FileSUPX supx, List<Spring_base> sup)
        {
            // One template per spring, with node id 0; the fill methods copy each template onto
            // every node, line or surface of the support.
            List<Data> result = new List<Data>();
            // Set by either All_Ineffective type; after the loop it turns every rigid record of
            // this support into a 1E15 spring.
            bool inefficacy_all = false;
            for (int i = 0; i < sup.Count; i++)
            {
                int NPAR = 0;
                int KSUPP = 0;
                int NFUNC = 0;
                int IDEP = 0;
                double CSPRING = 0;
                // The spring's stav value is kept as a signed byte in ISTAV and is copied
                // unchanged into every record built from this template.
                sbyte ISTAV = (sbyte)sup[i].stav;

                // Type tests run in this order, so an object matching several patterns takes the
                // first branch, and Spring_linear is tried last.
                if (sup[i] is Spring_friction spring_friction)
                {
                    // Rigid friction springs get 1E9; otherwise c is used as given.
                    NPAR = Function.GetPARfromDirection(spring_friction.direction);
                    if (spring_friction.rigid == true)
                        CSPRING = 1E9;
                    else
                        CSPRING = spring_friction.c;
                    // IDEP is the 1-based number of the friction record about to be appended: with
                    // two records already present it is 3. Because Components runs once per
                    // support definition, every node of that support shares this record.
                    IDEP = supx.friction_pipfas.Count + 1;
                    KSUPP = 1;
                    switch (spring_friction.type)
                    {
                        case sup_friction_type.OneForce:
                            // NDEP is the PAR of the single force direction, for example 2 for y.
                            supx.friction_pipfas.Add(new FrictionPipfas(Function.GetPARfromDirection(spring_friction.force_direction[0]), spring_friction.coef[0], 0, 0, 0, 0, 0, 0));
                            break;
                        case sup_friction_type.TwoForces:
                            // Two forces use NDEP 8. When the directions are x then z, the
                            // coefficients are stored swapped (friction = coef[1], friction2 =
                            // coef[0]); any other order keeps coef[0], coef[1].
                            if (spring_friction.force_direction[0] == direction.x && spring_friction.force_direction[1] == direction.z)
                                supx.friction_pipfas.Add(new FrictionPipfas(8, spring_friction.coef[1], spring_friction.coef[0], 0, 0, 0, 0, 0));
                            else
                                supx.friction_pipfas.Add(new FrictionPipfas(8, spring_friction.coef[0], spring_friction.coef[1], 0, 0, 0, 0, 0));
                            break;
                        case sup_friction_type.Resultant:
                            // A resultant friction uses NDEP 7 and a planar one NDEP 9, each with
                            // only the first coefficient.
                            supx.friction_pipfas.Add(new FrictionPipfas(7, spring_friction.coef[0], 0, 0, 0, 0, 0, 0));
                            break;
                        case sup_friction_type.Plane:
                            supx.friction_pipfas.Add(new FrictionPipfas(9, spring_friction.coef[0], 0, 0, 0, 0, 0, 0));
                            break;
                        default:
                            throw new System.Exception("Unknown friction type :" + spring_friction.type.GetType().ToString() + " /!");
                    }
                }
                else if (sup[i] is Spring_inefficacy spring_inefficacy)
                {
                    // A rigid one-sided spring gets 1E15, otherwise c; either way KSUPP is 1.
                    NPAR = Function.GetPARfromDirection(spring_inefficacy.direction);
                    if (spring_inefficacy.rigid == true)
                        CSPRING = 1E15;
                    else
                        CSPRING = spring_inefficacy.c;
                    KSUPP = 1;
                    switch (spring_inefficacy.type)
                    {
                        // Ineffective in compression uses NFUNC −2 and ineffective in tension −1.
                        // The All variants also append a friction record with NDEP −3 and point
                        // IDEP at it.
                        case sup_inefficacy_type.All_Ineffective_In_Compresion:
                            inefficacy_all = true;
                            NFUNC = -2;
                            IDEP = supx.friction_pipfas.Count + 1;
                            supx.friction_pipfas.Add(new FrictionPipfas(-3, 0, 0, 0, 0, 0, 0, 0));
                            break;
                        case sup_inefficacy_type.All_Ineffective_In_Tension:
                            inefficacy_all = true;
                            NFUNC = -1;
                            IDEP = supx.friction_pipfas.Count + 1;
                            supx.friction_pipfas.Add(new FrictionPipfas(-3, 0, 0, 0, 0, 0, 0, 0));
                            break;
                        // The single-direction variants set only NFUNC; they add no friction
                        // record and leave IDEP at 0.
                        case sup_inefficacy_type.Ineffective_In_Compresion:
                            NFUNC = -2;
                            break;
                        case sup_inefficacy_type.Ineffective_In_Tension:
                            NFUNC = -1;
                            break;
                        default:
                            throw new System.Exception("Unknown ineffective type :" + spring_inefficacy.type.GetType().ToString() + " /!");
                    }
                }
                else if (sup[i] is Spring_function spring_function)
                {
                    NPAR = Function.GetPARfromDirection(spring_function.direction);
                    CSPRING = spring_function.c;
                    KSUPP = 1;
                    // nfunction must have a value, because reading Value on an empty nullable
                    // throws InvalidOperationException.
                    NFUNC = spring_function.nfunction.Value;
                    if (spring_function.dependent_on_force.HasValue)
                    {
                        int dependent = 0;
                        // The force the function depends on is coded as x 1, y 2, z 3, all 11 and
                        // stored as NDEP of a new friction record that IDEP points to.
                        switch (spring_function.dependent_on_force)
                        {
                            case direction.x:
                                dependent = 1;
                                break;
                            case direction.y:
                                dependent = 2;
                                break;
                            case direction.z:
                                dependent = 3;
                                break;
                            case direction.all:
                                dependent = 11;
                                break;
                            default:
                                throw new System.Exception("Unknown direciton on dependent_on_force type :" + spring_function.dependent_on_force.GetType().ToString() + " /!");
                        }
                        IDEP = supx.friction_pipfas.Count + 1;
                        supx.friction_pipfas.Add(new FrictionPipfas(dependent, 0, 0, 0, 0, 0, 0, 0));
                    }
                }
                else if (sup[i] is Spring_linear spring_linear)
                {
                    // A rigid linear spring keeps KSUPP 0 and CSPRING 0; a non-rigid one becomes
                    // KSUPP 1 with its c value.
                    NPAR = Function.GetPARfromDirection(spring_linear.direction);
                    if (spring_linear.rigid != true)
                    {
                        CSPRING = spring_linear.c;
                        KSUPP = 1;
                    }
                }
                else
                {
                    throw new System.Exception("Unknown support type :" + sup[i].GetType().ToString() + " /!");
                }

                // The template has ITYP, IDIR and ISUR 0; the copying Data constructor later
                // supplies node, macro, direction code, rotation, length and position.
                result.Add(new Data(0, NPAR, 0, 0, KSUPP, NFUNC, IDEP, CSPRING, ISTAV, 0, Data.type_add.None, 0));
            }
            if (inefficacy_all)
            {
                // Example: rigid x plus All_Ineffective_In_Tension on z; the x record (KSUPP 0)
                // becomes KSUPP 1 with CSPRING 1E15, so it is handled as a very stiff spring.
                for (int i = 0; i < result.Count; i++)
                {
                    Data.InefficacyAll(result[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Fill nodal supports
        /// </summary>
        /// <param name="supx">supx class file</param>
        /// <param name="support">Nodal supports</param>
        private static void FillNodeSupport(FileSUPX supx, Dictionary<int, NodalSupport> support)
        {
            // Records are grouped by each node entry's Item2 and emitted group by group in
            // ascending Item2 order.
            Dictionary<int, List<Data>> ordered = new Dictionary<int, List<Data>>();
            foreach (NodalSupport nodal_support in support.Values)
            {
                // Components runs once per support definition, so its friction records and IDEP
                // values are shared by all nodes of that support.
                List<Data> components = Components(supx, nodal_support.components);
                int rotation_index = 0;
                if (nodal_support.rotation != null)
                {
                    // A rotated support registers its matrix in line format, which the constructor
                    // converts to the stored column layout. Equal rotations within 1e-6 reuse the
                    // same index.
                    rotation_index = TransformationMatrix.AddRotation(supx.transformation_matrix_dic, new TransformationMatrix(nodal_support.rotation.AssignRotationMatrixArray(false), e_matrix_format.line));
                }
                for (int i = 0; i < nodal_support.node.Count; i++)
                {
                    // The first node with a given Item2 opens its group; later ones with the same
                    // value append to it.
                    if (!ordered.ContainsKey(nodal_support.node[i].Item2))
                    {
                        ordered.Add(nodal_support.node[i].Item2, new List<Data>());
                    }
                    for (int j = 0; j < components.Count; j++)
                    {
                        // Each component becomes a record with ITYP 0, NUM_macro equal to the node
                        // id, ISUR equal to the support's rotation index, length 0 and position 0.
                        ordered[nodal_support.node[i].Item2].Add(new Data(nodal_support.node[i].Item1, 0, nodal_support.node[i].Item1, 0, rotation_index, 0, components[j], 0));
                    }
                }
            }
            // OrderBy sorts the groups by key; inside a group, records keep insertion order.
            foreach (var item in ordered.OrderBy(x => x.Key))
            {
                supx.support.AddRange(item.Value);
            }
        }

        /// <summary>
        /// Fill line supports
        /// </summary>
        /// <param name="supx">supx class file</param>
        /// <param name="support">Line supports</param>
        /// <param name="mesh">Mesh</param>
        /// <param name="lines">Lines</param>
        /// <param name="member">Members</param>
        private static void FillLineSupport(FileSUPX supx, Dictionary<int, LineSupport> support, Mesh mesh, Lines lines, List<Member> member)
        {
            // As in the nodal case, records are grouped by each line entry's Item2 and emitted in
            // ascending key order.
            Dictionary<int, List<Data>> ordered = new Dictionary<int, List<Data>>();
            foreach (LineSupport line_support in support.Values)
            {
                // Component templates are built once per line support and reused for every node of
                // every line it lists.
                List<Data> components = Components(supx, line_support.components);
                int line_count = line_support.line.Count;
                for (int f = 0; f < line_count; f++)
                {
                    List<Data> line_data = new List<Data>();
                    int line_id = line_support.line[f].Item1;
                    // Curved lines are the only ones that get the end-rotation adjustment further
                    // down.
                    bool is_curve = mesh.lin.curves.Contains(line_id);
                    // A line with no mesh nodes aborts with error 10401.
                    List<int> nodes = mesh.lin.GetNodesOnLine(line_id);
                    if (nodes.Count > 0)
                    {
                        bool closed = false;
                        // A closed line repeats its first node at the end; the duplicate is
                        // dropped so every node is handled once.
                        if (nodes.First() == nodes.Last())
                        {
                            closed = true;
                            nodes.RemoveAt(nodes.Count - 1);
                        }
                        int position = 0;
                        // position tags the ends of an open chain: for a support listing lines [A,
                        // B, C], every record of A gets 1, of C gets 2, of B gets 0. A single line
                        // gets 1, and closed lines always get 0.
                        if (f == 0 && !closed)
                        {
                            position = 1;
                        }
                        else if (f == line_count - 1 && !closed)
                        {
                            position = 2;
                        }
                        double[] vector = null;
                        // Lengths of the line parts and, from them, one tributary length per node;
                        // the closed flag lets the end handling wrap around.
                        double[] lengths = mesh.lin.GetLenghtLineParts(line_id, mesh, true, true, true, true, true);
                        double[] node_lengths = mesh.lin.GetLenghtSberna(lengths, closed);
                        double[] previous = null;
                        double[] rotation = null;
                        double[] rotation_with_angle = null;
                        double[] transformation = null;
                        for (int v = 0; v < nodes.Count; v++)
                        {
                            // Entries with node id 0 get no records.
                            if (nodes[v] != 0)
                            {
                                int rotation_index = 0;
                                // previous keeps the matrix of the last node that reached this
                                // point, and is null after a global, skipped or first node. The
                                // three matrices are then reset for this node.
                                previous = SolverMc.Functions.CopyArray(transformation);
                                rotation = null;
                                rotation_with_angle = null;
                                transformation = null;
                                // Global supports skip this block, so no matrix is built and ISUR
                                // stays 0.
                                if (line_support.coordinete_system != coordinete_system.Global)
                                {
                                    if (line_support.coordinete_system == coordinete_system.Local)
                                    {
                                        int previous_node = 0;
                                        int next_node = 0;
                                        // Tangent neighbours for a 5-node list: open v=0 → (0,1),
                                        // v=2 → (1,3), v=4 → (3,4); closed v=0 → (4,1), v=4 →
                                        // (3,0).
                                        if (v != 0 && v + 1 != nodes.Count)
                                        {
                                            previous_node = v - 1;
                                            next_node = v + 1;
                                        }
                                        else if (v == 0)
                                        {
                                            if (!closed)
                                            {
                                                previous_node = 0;
                                                next_node = 1;
                                            }
                                            else
                                            {
                                                previous_node = nodes.Count - 1;
                                                next_node = 1;
                                            }
                                        }
                                        else if (v + 1 == nodes.Count)
                                        {
                                            if (!closed)
                                            {
                                                previous_node = v - 1;
                                                next_node = v;
                                            }
                                            else
                                            {
                                                previous_node = v - 1;
                                                next_node = 0;
                                            }
                                        }
                                        // If a neighbour id is 0, the node is skipped entirely and
                                        // gets no support records.
                                        if (nodes[previous_node] == 0 || nodes[next_node] == 0)
                                        {
                                            continue;
                                        }
                                        // Tangent direction from the previous to the next
                                        // neighbour, used as the local x axis for TransB.
                                        vector = mesh.CalcVector(nodes[previous_node], nodes[next_node], true);
                                        Rotation1d line_rotation = lines.GetLineById(line_id).rotation;
                                        if (line_rotation != null)
                                        {
                                            if (line_rotation is RotationByNode by_node)
                                            {
                                                // The reference direction runs from the previous
                                                // neighbour's coordinates to the rotation point of
                                                // the line.
                                                double[] direction_vector = SolverMc.Functions.CreateVectorAB(mesh.GetNodeCoordinate(nodes[previous_node], true), by_node.coordinates);
                                                if (by_node.rotation_angle.HasValue)
                                                {
                                                    // The reference direction is turned about the
                                                    // tangent by rotation_angle before the frame is
                                                    // built.
                                                    direction_vector = SolverMc.Functions.RodriguesRotateVector(direction_vector, vector, by_node.rotation_angle.Value);
                                                }
                                                // Item1 of the TransB result is the rotation matrix.
                                                rotation = FortranFunctions.TransB(vector, null, null, coordinete_system.Global, double.NaN, direction_vector, null, coordinete_system.Global, FortranFunctions.axis_rotation(by_node.axis)).Item1;
                                            }
                                            else if (line_rotation is RotationByAngle by_angle)
                                            {
                                                // The stored angle is converted from radians to
                                                // degrees before TransB: π/4 becomes 45.
                                                double angle = by_angle.angle / Math.PI * 180;
                                                rotation = FortranFunctions.TransB(vector, null, null, coordinete_system.Global, angle, null, SolverMc.Functions.Sum(lengths), coordinete_system.Global, FortranFunctions.e_rotation_def.Angle).Item1;
                                            }
                                            else if (line_rotation is RotationByAngleAroundAxis around_axis)
                                            {
                                                double angle = around_axis.angle / Math.PI * 180;
                                                rotation = FortranFunctions.TransB(vector, null, null, coordinete_system.Global, angle, null, SolverMc.Functions.Sum(lengths), coordinete_system.Global, FortranFunctions.e_rotation_def.Y_by_point).Item1;
                                            }
                                        }
                                        else
                                        {
                                            // A line without its own rotation gets the default
                                            // TransB frame with angle 0.
                                            rotation = FortranFunctions.TransB(vector, null, null, coordinete_system.Global, 0, null, null, coordinete_system.Global, FortranFunctions.e_rotation_def.Angle).Item1;
                                        }
                                        // The support's own rotation_angle builds a Rodrigues
                                        // matrix from (angle, 0, 0) and is multiplied with the
                                        // line frame, line frame first; without it the line frame
                                        // is used as is.
                                        if (line_support.rotation_angle == null)
                                        {
                                            rotation_with_angle = rotation;
                                        }
                                        else
                                        {
                                            double[] angle_vector = new double[] { line_support.rotation_angle.angle, 0, 0 };
                                            rotation_with_angle = SolverMc.Functions.Rodrigues(angle_vector, null);
                                            SolverMc.Functions.TryMatrixMultiplication(rotation, rotation_with_angle, out rotation_with_angle);
                                        }
                                    }
                                    else
                                    {
                                        // Any coordinate system other than Global or Local aborts.
                                        throw new System.Exception("Unknown line support coordinate system :" + line_support.coordinete_system.GetType().ToString() + " /!");
                                    }
                                }
                                if (transformation != null && rotation_with_angle != null)
                                {
                                    SolverMc.Functions.TryMatrixMultiplication(transformation, rotation_with_angle, out transformation);
                                }
                                else if (rotation_with_angle != null)
                                {
                                    // transformation takes the local frame. For Global supports
                                    // both values stay null, so the node keeps ISUR 0.
                                    transformation = rotation_with_angle;
                                }
                                if (transformation != null)
                                {
                                    // Every matrix built here is registered in column format, so
                                    // the constructor stores it without reordering.
                                    e_matrix_format format = e_matrix_format.column;
                                    //curved line, the first and the last part keep the rotation of the neighbour
                                    if ((v == 1 || v == nodes.Count - 1) && is_curve && !closed && nodes.Count > 2 && previous != null
                                        && !SolverMc.Functions.CompareTwoArrays(transformation, previous, 1e-12))
                                    {
                                        // Applies only to the second and the last node of an open
                                        // curved line with more than two nodes, when a previous
                                        // matrix exists and differs from the current one by more
                                        // than 1e-12.
                                        double[] transposed;
                                        double[] relative;
                                        if (v == 1)
                                        {
                                            // At the second node, previous·T′·previous is
                                            // computed, where T′ is the current matrix passed
                                            // through TryMatrixTransformation. It is registered,
                                            // and the last components.Count records in line_data,
                                            // written for the first node, are moved to it.
                                            if (SolverMc.Functions.TryMatrixTransformation(transformation, out transposed)
                                                && SolverMc.Functions.TryMatrixMultiplication(transposed, previous, out relative)
                                                && SolverMc.Functions.TryMatrixMultiplication(previous, relative, out transposed))
                                            {
                                                rotation_index = TransformationMatrix.AddRotation(supx.transformation_matrix_dic, new TransformationMatrix(transposed, e_matrix_format.column));
                                                for (int k = 0; k < components.Count; k++)
                                                {
                                                    line_data[line_data.Count - 1 - k].SetSUR(rotation_index);
                                                }
                                            }
                                        }
                                        else if (v == nodes.Count - 1
                                            && SolverMc.Functions.TryMatrixTransformation(transformation, out transposed)
                                            && SolverMc.Functions.TryMatrixMultiplication(transposed, previous, out relative)
                                            && SolverMc.Functions.TryMatrixMultiplication(transformation, SolverMc.Functions.MatrixTransformation(relative, 3, 3), out transposed))
                                        {
                                            // At the last node, the current matrix is multiplied
                                            // by MatrixTransformation of relative, and the product
                                            // replaces it before registration below.
                                            transformation = transposed;
                                            format = e_matrix_format.column;
                                        }
                                    }
                                    // Equal matrices within 1e-6 share one index, so straight
                                    // lines usually produce a single extra rotation.
                                    rotation_index = TransformationMatrix.AddRotation(supx.transformation_matrix_dic, new TransformationMatrix(transformation, format));
                                }
                                for (int k = 0; k < components.Count; k++)
                                {
                                    // Nodes with zero tributary length get no record. IDIR stores
                                    // the coordinate system's enum value, LENGHT the tributary
                                    // length and POSNODE the chain position.
                                    if (node_lengths[v] > 0)
                                    {
                                        line_data.Add(new Data(nodes[v], 1, line_id, line_support.coordinete_system.GetHashCode(), rotation_index, node_lengths[v], components[k], position));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Raised when the mesh has no nodes on the listed line.
                        int id_error = 10401;
                        string warning = "Incorrect input data of the line support. The line id: " + line_id + " is not part of the finite elements.\".";
                        List<int> error_lines = new List<int> { line_id };
                        SolverTaskError se = new SolverTaskError(Guid.Empty, id_error, error_lines, warning, null, lines: error_lines.ToArray());

                        throw new BaseException(id_error, se, warning);
                    }
                    // Lines with the same Item2 are merged into one group, keeping the order in
                    // which they were processed.
                    if (!ordered.ContainsKey(line_support.line[f].Item2))
                    {
                        ordered.Add(line_support.line[f].Item2, line_data);
                    }
                    else
                    {
                        ordered[line_support.line[f].Item2].AddRange(line_data);
                    }
                }
            }
            foreach (var item in ordered.OrderBy(x => x.Key))
            {
                supx.support.AddRange(item.Value);
            }
        }

        /// <summary>
        /// Fill surface supports
        /// </summary>
        /// <param name="supx">supx class file</param>
        /// <param name="support">Surface supports</param>
        private static void FillSurfaceSupport(FileSUPX supx, Dictionary<int, SurfaceSupport> support)
        {
            // Surface records are grouped by each surface entry's Item2 and emitted in ascending
            // key order.
            Dictionary<int, List<Data>> ordered = new Dictionary<int, List<Data>>();
            foreach (SurfaceSupport surface_support in support.Values)
            {
                List<Data> components = Components(supx, surface_support.components);
                int rotation_index = 0;
                if (surface_support.rotation != null)
                {
                    // A rotated surface support registers its matrix in line format, and all its
                    // surfaces share the returned index.
                    rotation_index = TransformationMatrix.AddRotation(supx.transformation_matrix_dic, new TransformationMatrix(surface_support.rotation.AssignRotationMatrixArray(false), e_matrix_format.line));
                }
                for (int f = 0; f < surface_support.surfaces.Count; f++)
                {
                    List<Data> surface_data = new List<Data>();
                    for (int i = 0; i < components.Count; i++)
                    {
                        // Surface records use the surface id as both node_id and NUM_macro, with
                        // ITYP 0, no length and position 0.
                        surface_data.Add(new Data(surface_support.surfaces[f].Item1, 0, surface_support.surfaces[f].Item1, 0, rotation_index, 0, components[i], 0));
                    }
                    if (!ordered.ContainsKey(surface_support.surfaces[f].Item2))
                    {
                        ordered.Add(surface_support.surfaces[f].Item2, surface_data);
                    }
                    else
                    {
                        ordered[surface_support.surfaces[f].Item2].AddRange(surface_data);
                    }
                }
            }
            foreach (var item in ordered.OrderBy(x => x.Key))
            {
                supx.support.AddRange(item.Value);
            }
        }
        #endregion
        #region Function

        /// <summary>
        /// Function for FileSup
        /// </summary>
        [Serializable]
        public class Function
        {
            /// <summary>
            /// Take PAR from input direction
            /// </summary>
            /// <param name="dir"></param>
            /// <returns></returns>
            public static int GetPARfromDirection(direction? dir)
            {
                // Maps a direction to the record's NPAR: x, y, z → 1 to 3, phi_x, phi_y, phi_z → 4
                // to 6, dof_7 → 7.
                int result = 0;
                if (dir != null)
                {
                    switch (dir)
                    {
                        case direction.x:
                            result = 1;
                            break;
                        case direction.y:
                            result = 2;
                            break;
                        case direction.z:
                            result = 3;
                            break;
                        case direction.phi_x:
                            result = 4;
                            break;
                        case direction.phi_y:
                            result = 5;
                            break;
                        case direction.phi_z:
                            result = 6;
                            break;
                        case direction.dof_7:
                            result = 7;
                            break;
                        default:
                            // Any other direction, and null (handled by the else branch below),
                            // ends in an exception, so every spring must carry a direction.
                            throw new Exception("Unknown direction on take PAR :" + dir.GetType().ToString() + " /!");
                    }
                }
                else
                {
                    throw new Exception("Unknown direction on take PAR :" + dir.GetType().ToString() + " /!");
                }

                return result;
            }
            /// <summary>
            /// Assing is rigid or spring value
            /// </summary>
            /// <param name="rigid"></param> is rigid?
            /// <param name="value"></param> value
            /// <returns>0 or value</returns>
            public static double RigidOrSpring(bool? rigid, double value)
            {
                // Returns 0 for rigid and the value otherwise; a null rigid counts as not rigid,
                // so RigidOrSpring(null, 5) gives 5.
                double result = 0;
                if (rigid != true)
                {
                    result = value;
                }
                return result;
            }

        }
        #endregion
        #region Data
        /// <summary>
        /// IDEX is for filling as by line number, not one array information
        /// -definiton in FILSUP row at page 1	- same
        ///  FILSUP>def_dod>ZADO>kod_zadani>spring>dof * 
        ///NPAR         dof       NPAR (for saving in syst.24 := parameter id)
        ///1            ux        1 
        ///2            uy        2
        ///3            uz        3
        ///4            phix      4
        ///5            phiy      5
        ///6            phiz      6
        ///7            warp      7
        ///8                      {in file sup is not id}
        ///FILRO> TABLE21
        ///0zadefinovanie spring matrix in isotropci c_x =0
        ///1 Sx
        ///2 Sy
        ///3 Sz
        /// </summary>
        /// <summary>
        /// Class of information for support in SUPX
        /// </summary>
        [Serializable]
        public class Data
        {
            /// <summary>
            /// I added (idex conc by line number)
            /// </summary>
            public int index { get; private set; }
            /// <summary>
            /// Number of node for support	
            /// </summary>
            public int node_id { get; private set; }
            /// <summary>
            /// Type od node - fem=0 surface=1 line=3
            /// </summary>
            public int ITYP { get; private set; }
            /// <summary>
            /// num_macro_b
            /// </summary>
            public int NUM_macro { get; private set; }
            /// <summary>
            /// A parameter used for the identification of the considered record	
            /// </summary>
            public int NPAR { get; private set; }
            /// <summary>
            /// Direction of the support
            /// </summary>
            public int IDIR { get; private set; }
            /// <summary>
            /// Index of matrix transformation
            /// </summary>
            public int ISUR { get; private set; }
            /// <summary>
            /// Type of support
            /// </summary>
            public int KSUPP { get; private set; }
            /// <summary>
            /// Index of function to explain the support
            /// </summary>
            public int NFUNC { get; private set; }
            /// <summary>
            /// Direction index on which the value depends
            /// </summary>
            public int IDEP { get; private set; }
            /// <summary>
            /// Stiffness of the support
            /// </summary>
            public double CSPRING { get; private set; }
            /// <summary>
            /// Lenght on line support
            /// </summary>
            public double LENGHT { get; private set; }
            /// <summary>
            /// Is the position of the node on lined or surface, spxbrik nodal_posit
            /// </summary>
            public int POSNODE { get; private set; }
            /// <summary>
            /// SUBOILmodif added to sup
            /// 0 = none
            /// 1 = soil-in (iteration)
            /// 2 = soil-out
            /// 3= added at face edge and 3D soilmodel future versions
            /// </summary>
            public sbyte ISTAV { get; private set; }
            /// <summary>
            /// Written as the last double of the 28-byte additional record and in the three-list
            /// layout. The 60-byte reader and the copying constructor leave it at 0.
            /// </summary>
            public double reserve_double { get; private set; }

            /// <summary>
            /// Any value other than None makes Data.Write emit an additional record carrying this
            /// value, object_orig_id and modificated.
            /// </summary>
            public type_add type { get; private set; }
            /// <summary>
            /// Source object id kept in the additional record; the builders above store a node id
            /// or the second part of a soil key here.
            /// </summary>
            public int object_orig_id { get; private set; }
            /// <summary>
            /// Written and read back through the additional record; no shown code sets it
            /// otherwise, so it stays 0 unless read.
            /// </summary>
            public int modificated { get; private set; }

            /// <summary>
            /// Pads the main record to 60 bytes: 9 ints (36) + 2 doubles (16) + POSNODE (4) + ISTAV
            /// (1) + these 3 = 60.
            /// </summary>
            public byte[] reserve_bytes { get; private set; } = new byte[3];
            /// <summary>
            /// Default
            /// </summary>
            public Data()
            {

            }
            /// <summary>
            /// VAlue for reading
            /// </summary>
            /// <param name="array"></param>
            /// <param name="start"></param>
            public Data(byte[] array, int start = 0)
            {
                // Decodes one 60-byte record in write order. index, type, object_orig_id and
                // reserve_double are not part of it; SetAddDataSupport fills the first three
                // later.
                int front = start;
                node_id = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                ITYP = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                NUM_macro = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                NPAR = BitConverter.ToInt32(array, front);
                front += Header.value_size;

                IDIR = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                ISUR = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                KSUPP = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                NFUNC = BitConverter.ToInt32(array, front);
                front += Header.value_size;

                IDEP = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                CSPRING = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                LENGHT = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                POSNODE = BitConverter.ToInt32(array, front);
                front += Header.value_size;

                // ISTAV is a single signed byte, so values range from −128 to 127.
                ISTAV = (sbyte)array[front];
                front += 1;
                // The three trailing bytes are copied as they are, so they survive a read and
                // write cycle.
                reserve_bytes = SolverMc.Functions.CopyArray(array, front, 3);
                front += 3;
            }

            /// <summary>
            /// Value for creating
            /// </summary>
            /// <param name="ITYP"></param>
            /// <param name="NPAR"></param>
            /// <param name="IDIR"></param>
            /// <param name="ISUR"></param>
            /// <param name="KSUPP"></param>
            /// <param name="NFUNC"></param>
            /// <param name="IDEP"></param>
            /// <param name="CSPRING"></param>
            /// <param name="ISTAV"></param>
            public Data(int ITYP, int NPAR, int IDIR, int ISUR, int KSUPP, int NFUNC, int IDEP, double CSPRING, sbyte ISTAV, double reserve_double, type_add type = type_add.None, int object_orig_id=0)
            {
                // Template constructor used by Components and the soil builders; node_id,
                // NUM_macro, LENGHT and POSNODE stay 0.
                this.ITYP = ITYP;
                this.NPAR = NPAR;
                this.IDIR = IDIR;
                this.ISUR = ISUR;
                this.KSUPP = KSUPP;
                this.NFUNC = NFUNC;
                this.IDEP = IDEP;
                this.CSPRING = CSPRING;
                this.ISTAV = ISTAV;
                this.reserve_double = reserve_double;
                this.type = type;
                this.object_orig_id=object_orig_id;
            }
            /// <summary>
            /// Value for node by data - replace value
            /// </summary>
            /// <param name="node_id"></param> node number
            /// <param name="ITYP"></param> Wher is the node 0 nodal, line, surface
            /// <param name="NUM_macro"></param> Id od line or surface
            /// <param name="IDIR"></param> x, y z........
            /// <param name="ISUR"></param> transformation
            /// <param name="LENGHT"></param> lenght at line calc othert way may be 1
            /// <param name="data"></param> data
            /// <param name="POSNODE"></param> id of data
            public Data(int node_id, int ITYP, int NUM_macro,
                int IDIR, int ISUR, double LENGHT, Data data, int POSNODE, type_add type = type_add.None, int object_orig_id=0)
            {
                // Places a template on a node: NPAR, KSUPP, NFUNC, IDEP, CSPRING and ISTAV come
                // from data, the rest from the arguments, and reserve_double is not copied.
                this.node_id = node_id;
                this.ITYP = ITYP;
                this.NUM_macro = NUM_macro;
                this.NPAR = data.NPAR;
                this.IDIR = IDIR;
                this.ISUR = ISUR;
                this.KSUPP = data.KSUPP;
                this.NFUNC = data.NFUNC;
                this.IDEP = data.IDEP;
                this.CSPRING = data.CSPRING;
                this.LENGHT = LENGHT;
                this.POSNODE = POSNODE;
                this.ISTAV = data.ISTAV;
                this.type = type;
                this.object_orig_id = object_orig_id;
            }
            /// <summary>
            /// Write values to file
            /// </summary>
            /// <param name="br"></param>
            /// <param name="header_array"></param>
            /// <param name="supports"></param>
            public static void Write(BinaryWriter br, ref int[] header_array, ref List<Data> supports, model_type model_type)
            {
                // The block's start offset is captured before writing so it can go into
                // SPX_NODE_TAB.
                long seek_position = br.BaseStream.Position;
                int counter = 0;
                if (supports != null && supports.Count > 0)
                {
                    //add index
                    int index = 1;
                    // Each written record is 60 bytes, stored in SPX_NODE_BYTE.
                    counter = 60;
                    HashSet<int> nodes = new HashSet<int>();
                    HashSet<(int, int)> lines = new HashSet<(int, int)>();
                    HashSet<int> surfaces = new HashSet<int>();

                    // Records are written sorted by node id, then NPAR; OrderBy is stable, so ties
                    // keep list order. index follows this written order, not list order.
                    foreach (var support_one in supports.OrderBy(c => c.node_id).ThenBy(c => c.NPAR))
                    {
                        // In a MEMBRANE model only NPAR 1 to 3 are written; every other model
                        // writes all records. Skipped records keep their old index.
                        if (model_type != VelkaData.model_type.MEMBRANE || support_one.NPAR <= 3 ||
                            (support_one.NPAR == 7 && model_type == VelkaData.model_type.WARPING))
                        {
                            if (support_one.ITYP == 0)
                            {
                                // Distinct node ids of ITYP 0 records go to SPX_NODE_NODE_POC,
                                // distinct (node, line) pairs to SPX_NODE_LINE_POC and distinct
                                // lines to SPX_LINE_POC.
                                nodes.Add(support_one.node_id);
                            }
                            if (support_one.ITYP == 1) //line support
                            {
                                lines.Add((support_one.node_id, support_one.NUM_macro));
                                surfaces.Add(support_one.NUM_macro);
                            }

                            support_one.index = index;
                            index++;

                            // Field order must match the Data(byte[]) reader exactly.
                            br.Write(support_one.node_id);
                            br.Write(support_one.ITYP);
                            br.Write(support_one.NUM_macro);
                            br.Write(support_one.NPAR);
                            br.Write(support_one.IDIR);
                            br.Write(support_one.ISUR);
                            br.Write(support_one.KSUPP);
                            br.Write(support_one.NFUNC);
                            br.Write(support_one.IDEP);
                            br.Write(support_one.CSPRING);
                            br.Write(support_one.LENGHT);
                            br.Write(support_one.POSNODE);
                            br.Write(support_one.ISTAV);
                            br.Write(support_one.reserve_bytes);

                        }
                    }

                    header_array[Header.e_ix.SPX_NODE_BYTE.GetHashCode()] = counter;
                    header_array[Header.e_ix.SPX_NODE_TAB.GetHashCode()] = Convert.ToInt32(seek_position);
                    // index started at 1, so index − 1 is the number of records written.
                    header_array[Header.e_ix.SPX_NODE_POC.GetHashCode()] = index - 1;
                    header_array[Header.e_ix.SPX_NODE_NODE_POC.GetHashCode()] = nodes.Count;
                    header_array[Header.e_ix.SPX_NODE_LINE_POC.GetHashCode()] = lines.Count;
                    header_array[Header.e_ix.SPX_LINE_POC.GetHashCode()] = surfaces.Count;
                    //addiditional records for special cases
                    {
                        int count_addi = 0;
                        long seek_position_addi = br.BaseStream.Position;
                        // The additional records follow in list order, not sorted order; each one
                        // names its support by the index set above, which is how the reader links
                        // them.
                        foreach (var support_one in supports)
                        {
                            if (support_one.type != type_add.None && (model_type != VelkaData.model_type.MEMBRANE || support_one.NPAR <= 3 ||
                                (support_one.NPAR == 7 && model_type == VelkaData.model_type.WARPING)))
                            {
                                br.Write(support_one.index);
                                br.Write(support_one.type.GetHashCode());
                                br.Write(support_one.object_orig_id);
                                br.Write(support_one.modificated);
                                // Written as an int 0 and skipped by SetAddDataSupport; together
                                // with the double this makes 28 bytes per additional record.
                                br.Write(0);
                                br.Write(support_one.reserve_double);
                                count_addi++;
                            }
                        }
                        header_array[Header.e_ix.SPX_SUP_ADD_TAB.GetHashCode()] = Convert.ToInt32(seek_position_addi);
                        header_array[Header.e_ix.SPX_SUP_ADD_POC.GetHashCode()] = count_addi;
                    }
                }
            }

            /// <summary>
            /// Older layout: three lists written one after another through va, with indices
            /// continuing across them. All three lists must be non-null whenever any of them holds
            /// records, because their counts are summed below.
            /// </summary>
            public static void Write(BinaryWriter br, ref int[] header_array, ref List<Data> node_support,
            ref List<Data> line_support, ref List<Data> surface_support)
            {
                bs bss;
                bss.br = br;

                long seek_position = bss.br.BaseStream.Position;
                bss.size_one_stiffness = 0;
                if ((node_support != null && node_support.Count > 0) ||
                    (line_support != null && line_support.Count > 0) ||
                    (surface_support != null && surface_support.Count > 0))
                {
                    int index = 1;

                    va(ref node_support, ref index, ref bss);
                    va(ref line_support, ref index, ref bss);
                    va(ref surface_support, ref index, ref bss);

                    header_array[Header.e_ix.SPX_NODE_BYTE.GetHashCode()] = bss.size_one_stiffness;
                    header_array[Header.e_ix.SPX_NODE_TAB.GetHashCode()] = Convert.ToInt32(seek_position);
                    // The count is the total of all three lists; nothing is filtered out in this
                    // layout.
                    header_array[Header.e_ix.SPX_NODE_POC.GetHashCode()] = node_support.Count + line_support.Count + surface_support.Count;
                }
            }
            /// <summary>
            /// Replace supports with negative value  to zero in one axis 
            /// </summary>
            /// <param name="data"></param>
            public static void InefficacyAll(Data data)
            {
                // Only fixed directions (KSUPP 0) change, becoming springs of 1E15; existing
                // springs keep their stiffness.
                if (data.KSUPP == 0)
                {
                    data.KSUPP = 1;
                    data.CSPRING = 1E15;
                }
            }

            /// <summary>
            /// Replace value SUR with index
            /// </summary>
            /// <param name="i"></param>
            public void SetSUR(int i)
            {
                // Lets FillLineSupport move records already built onto a new rotation index.
                this.ISUR = i;
            }
            /// <summary>
            /// Cspring multiplicity
            /// </summary>
            /// <param name="coef"></param>
            public void CspringCoef(double coef)
            {
                // Scales the stiffness in place: 1000 with coef 0.5 gives 500.
                this.CSPRING *= coef;
            }
            /// <summary>
            /// Stored as an int in the additional record; None, also reachable as Empty, means no
            /// additional record is written.
            /// </summary>
            public enum type_add : int
            {
                None = 0,
                //Geotechnical2d or 3D model - no need deformation results for this type
                Geotechnical2dModel = 1,
                //added members
                ReductionMass = 2,
                //set all warping DOF to zero
                warping=3,
            Empty = None,
        }
            /// <summary>
            /// Try read addition value
            /// </summary>
            /// <param name="array"></param>
            /// <param name="start"></param>
            public void SetAddDataSupport(byte[] array, int start = 0)
            {
                // Reads the 28-byte additional record: index, type, object_orig_id and modificated
                // are read, then the unused int and the 8-byte double are skipped.
                int front = start;
                index = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                type = (type_add)BitConverter.ToInt32(array, front);
                front += Header.value_size;
                object_orig_id = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                modificated = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                front += Header.value_size;
                front += 8;

            }

            #region Functions

            /// <summary>
            /// Value assign for supports
            /// </summary>
            /// <param name="list_data"></param>
            /// <param name="index"></param>
            /// <param name="a"></param>
            internal static void va(ref List<Data> list_data, ref int index, ref bs a)
            {
                // 9 ints (36 bytes) + 3 doubles (24 bytes) = 60 bytes per record in this layout,
                // which writes reserve_double instead of POSNODE, ISTAV and the reserve bytes.
                a.size_one_stiffness = 60;

                for (int i = 0; i < list_data.Count; i++)
                {
                    list_data[i].index = index;
                    index++;

                    a.br.Write(list_data[i].node_id);
                    a.br.Write(list_data[i].ITYP);
                    a.br.Write(list_data[i].NUM_macro);
                    a.br.Write(list_data[i].NPAR);
                    a.br.Write(list_data[i].IDIR);
                    a.br.Write(list_data[i].ISUR);
                    a.br.Write(list_data[i].KSUPP);
                    a.br.Write(list_data[i].NFUNC);
                    a.br.Write(list_data[i].IDEP);
                    a.br.Write(list_data[i].CSPRING);
                    a.br.Write(list_data[i].LENGHT);
                    a.br.Write(list_data[i].reserve_double);
                }
            }
            /// <summary>
            /// Value for writing
            /// </summary>
            internal struct bs
            {
                /// <summary>
                /// Passed by ref so the record size set in va is visible to the caller.
                /// </summary>
                public int size_one_stiffness;
                public BinaryWriter br;
            }
            #endregion
        }
        #endregion
        #region Transformation
        /// <summary>
        /// Rotation matrix for FEM
        /// </summary>
        [Serializable]
        public class TransformationMatrix
        {
            /// <summary>
            /// Matrix
            /// </summary>
            public double[] matrix { get; private set; }
            /// <summary>
            /// Default
            /// </summary>
            public TransformationMatrix()
            {

            }
            /// <summary>
            /// For Reading
            /// </summary>
            /// <param name="array"></param>
            /// <param name="matrix_fromat"></param>
            public TransformationMatrix(byte[] array, e_matrix_format matrix_fromat = e_matrix_format.column)
            {
                // Decodes the bytes into doubles; matrix_fromat is not used by this constructor.
                matrix = SolverMc.Functions.ConvertByteToArrayDouble(array);
            }
            /// <summary>
            /// For creating
            /// </summary>
            /// <param name="matrix"></param>
            /// <param name="matrix_fromat"></param>
            public TransformationMatrix(double[] matrix, e_matrix_format matrix_fromat)
            {
                // Line-format input goes through TryMatrixTransformation before storage, and
                // column input is kept as given; a copy is stored.
                if (matrix_fromat == e_matrix_format.line)
                {
                    SolverMc.Functions.TryMatrixTransformation(matrix, out matrix);
                }
                this.matrix = SolverMc.Functions.CopyArray(matrix);
            }
            /// <summary>
            /// Writirg value
            /// </summary>
            /// <param name="br"></param>
            /// <param name="header_array"></param>
            /// <param name="list_data"></param>
            public static void Write(BinaryWriter br, ref int[] header_array, List<TransformationMatrix> list_data)
            {
                // The block's start offset is captured for SPX_TR_TAB.
                long seek_position = br.BaseStream.Position;
                int count = list_data.Count;
                int counter = 0;
                if (list_data != null && count > 0)
                {
                    // Record size comes from the first matrix: 9 values × 8 bytes = 72.
                    counter = (list_data.First().matrix.Length) * (sizeof(double));
                    for (int i = 0; i < list_data.Count; i++)
                    {
                        double[] actual_data = list_data[i].matrix;
                        SolverMc.Functions.Write(br, actual_data);
                    }
                    header_array[Header.e_ix.SPX_TR_BYTE.GetHashCode()] = counter;
                    header_array[Header.e_ix.SPX_TR_TAB.GetHashCode()] = Convert.ToInt32(seek_position);
                    header_array[Header.e_ix.SPX_TR_POC.GetHashCode()] = count;
                }
            }
            /// <summary>
            /// Adding rotatio when need
            /// </summary>
            /// <param name="transformation_matrix_dic"></param>
            /// <param name="tr_matrix"></param> 
            /// <returns></returns>
            public static int AddRotation(Dictionary<TransformationMatrix, int> transformation_matrix_dic, TransformationMatrix tr_matrix)
            {
                // The lookup uses RotationComparer, so a matrix within 1e-6 of a registered one
                // returns that index.
                int result = 0;
                //add transformation matrix if does not exist
                if (!transformation_matrix_dic.TryGetValue(tr_matrix, out result))
                {
                    // A new matrix gets the current count: with the identity at 0 and one rotation
                    // at 1, the next new one gets 2.
                    result = transformation_matrix_dic.Count;
                    transformation_matrix_dic.Add(tr_matrix, result);
                }

                return result;
            }

            /// <summary>
            /// Rotation comparer
            /// </summary>
            [Serializable]
            public class RotationComparer : IEqualityComparer<TransformationMatrix>
            {
                public bool Equals(TransformationMatrix s1, TransformationMatrix s2)
                {
                    // Two matrices are equal when all nine entries differ by less than 1e-6.
                    double tolerance = 1E-6;
                    return (Math.Abs(s1.matrix[0] - s2.matrix[0]) < tolerance)
                        && (Math.Abs(s1.matrix[1] - s2.matrix[1]) < tolerance)
                        && (Math.Abs(s1.matrix[2] - s2.matrix[2]) < tolerance)
                        && (Math.Abs(s1.matrix[3] - s2.matrix[3]) < tolerance)
                        && (Math.Abs(s1.matrix[4] - s2.matrix[4]) < tolerance)
                        && (Math.Abs(s1.matrix[5] - s2.matrix[5]) < tolerance)
                        && (Math.Abs(s1.matrix[6] - s2.matrix[6]) < tolerance)
                        && (Math.Abs(s1.matrix[7] - s2.matrix[7]) < tolerance)
                        && (Math.Abs(s1.matrix[8] - s2.matrix[8]) < tolerance);
                }
                public int GetHashCode(TransformationMatrix obj)
                {
                    // The hash uses only the first entry, so matrices sharing that entry land in
                    // the same bucket and Equals decides.
                    return obj.matrix.First().GetHashCode();
                }
            }
        }
        #endregion
        #region Friction

        /// <summary>
        /// classs support friction
        /// </summary>
        [Serializable]
        public class FrictionPipfas
        {
            /// <summary>
            /// Contact definitio num
            /// </summary>
            public int NDEP { get; private set; }
            /// <summary>
            /// First friction value
            /// </summary>
            public double friction { get; private set; }
            /// <summary>
            /// Second friction value
            /// </summary>
            public double friction2 { get; private set; }
            /// <summary>
            /// First gap value
            /// </summary>
            public double GAP { get; private set; }
            /// <summary>
            /// Not to use, resultant frictio
            /// </summary>
            public double Qc { get; private set; }
            /// <summary>
            /// Permanent movement
            /// </summary>
            public double Qp { get; private set; }
            /// <summary>
            /// Not to use, Stiffness x
            /// </summary>
            public double Stiff1 { get; private set; }
            /// <summary>
            /// Not to use, Stffness y
            /// </summary>
            public double Stiff2 { get; private set; }
            /// <summary>
            /// Default
            /// </summary>
            public FrictionPipfas()
            {

            }
            /// <summary>
            /// For loading values
            /// </summary>
            /// <param name="array"></param>
            /// <param name="start"></param>
            public FrictionPipfas(byte[] array, int start = 0)
            {
                // One friction record is 60 bytes: an int NDEP followed by seven doubles, read in
                // write order.
                int front = start;
                NDEP = BitConverter.ToInt32(array, front);
                front += Header.value_size;
                friction = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                friction2 = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                GAP = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                Qc = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                Qp = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                Stiff1 = BitConverter.ToDouble(array, front);
                front += sizeof(double);
                Stiff2 = BitConverter.ToDouble(array, front);
                front += sizeof(double);
            }
            /// <summary>
            /// For create
            /// </summary>
            /// <param name="NDEP"></param>
            /// <param name="friction"></param>
            /// <param name="friction2"></param>
            /// <param name="GAP"></param>
            /// <param name="Qc"></param>
            /// <param name="Qp"></param>
            /// <param name="Stiff1"></param>
            /// <param name="Stiff2"></param>
            public FrictionPipfas(int NDEP, double friction, double friction2, double GAP, double Qc, double Qp, double Stiff1, double Stiff2)
            {
                this.NDEP = NDEP;
                this.friction = friction;
                this.friction2 = friction2;
                this.GAP = GAP;
                this.Qc = Qc;
                this.Qp = Qp;
                this.Stiff1 = Stiff1;
                this.Stiff2 = Stiff2;
            }
            /// <summary>
            /// Wirte friction value
            /// </summary>
            /// <param name="br"></param>
            /// <param name="header_array"></param>
            /// <param name="list_data"></param>
            public static void Write(BinaryWriter br, ref int[] header_array, List<FrictionPipfas> list_data)
            {
                long seek_position = br.BaseStream.Position;
                int count = list_data.Count;
                int counter = 0;
                if (list_data != null && count > 0)
                {
                    // Fixed record size: 4 + 7 × 8 = 60 bytes.
                    counter = 60;
                    for (int i = 0; i < list_data.Count; i++)
                    {
                        br.Write(list_data[i].NDEP);
                        br.Write(list_data[i].friction);
                        br.Write(list_data[i].friction2);
                        br.Write(list_data[i].GAP);
                        br.Write(list_data[i].Qc);
                        br.Write(list_data[i].Qp);
                        br.Write(list_data[i].Stiff1);
                        br.Write(list_data[i].Stiff2);
                    }
                    // Offset, size and count are set only when there is at least one record;
                    // otherwise the FR slots keep their previous values.
                    header_array[Header.e_ix.SPX_FR_BYTE.GetHashCode()] = counter;
                    header_array[Header.e_ix.SPX_FR_TAB.GetHashCode()] = Convert.ToInt32(seek_position);
                    header_array[Header.e_ix.SPX_FR_POC.GetHashCode()] = count;
                }
            }
        }
        #endregion
    }
}
