/*
 * Writes the input file set for a structural analysis into a FilesMy collection and the working
 * folder. CreateBinaryFile takes each analysis task and builds, in order, the transformation data,
 * the special element characteristics, a header, the supports, the CSB and PXDS/PKON element
 * files, an optional CPO reduction file, a PNL_INB file and geotechnical SMA/ISB files, and then
 * one LX file per load. Each step reads the parts that earlier steps stored on a BinaryFile
 * instance, so the steps must keep this order. Under Lin and Probat merges, only the first task
 * builds these shared parts, and every task still writes its own LX files.
 * CreateBinaryFileMinCurvature runs a smaller plate setup for each geological region and writes it
 * into a subdirectory named after the region.
 */
namespace SolverM
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using static SolverM.Errors;
    using static SolverM.MinorTask;
    using static SolverMc.Functions;
    using static SolverM.VelkaData;
    using Newtonsoft.Json;
    using SolverMc;
    using File = System.IO.File;


    /// <summary>
    /// Outer holder for the nested BinaryFile builder. Its parameterless constructor does no work.
    /// </summary>
    public class InputBinaryFile
    {
        public InputBinaryFile()
        {

        }

        /// <summary>
        /// Holds the parts built during one pass so that later steps can read them. The constructor
        /// is private, so instances come only from the two static methods below.
        /// </summary>
        public class BinaryFile
        {
            private BinaryFile()
            {
            }

            /// <summary>
            /// Set once per pass by HeaderFile.Create. It is then passed to the SUPX, PXDS, PKON,
            /// LX and ISB calls.
            /// </summary>
            public HeaderFile header { get; private set; }
            /// <summary>
            /// Only CreateBinaryFileMinCurvature adds to this list. CreateBinaryFile writes its LX
            /// files without storing them here.
            /// </summary>
            public List<FileLX> LX { get; private set; } = new List<FileLX>();
            /// <summary>
            /// Stays null unless LoadGeotechSolidInfo succeeds. FilePNL_INB.FillData receives it
            /// either way.
            /// </summary>
            public Dictionary<int, (double A_3v, double B_p)> geotechSolidInfo { get; private set; }
            /// <summary>
            /// Keyed by a material id and an optional second id. One map is passed first to
            /// FileCSB.TryWriteCSB, then to FilPXDS.TryCreate, then to the PNL_INB calls, so any
            /// entries recorded by the earlier calls are visible to the later ones.
            /// </summary>
            public Dictionary<(int mtId, int? tbdId), int> list_material_viscosity_id { get; private set; } = new Dictionary<(int mtId, int? tbdId), int>();

            /// <summary>
            /// Stays null when the task has no loads, no special temperature load and no soil
            /// depth. The PXDS, PNL_INB and LX calls then receive null.
            /// </summary>
            public ElementsSpecialChar specChar { get; private set; }
            public FileTR TR { get; private set; }
            public FilPXDS PXDSn { get; private set; }
            public FileSUPX SUPX { get; private set; }

            /// <summary>
            /// Returns true only when every task has been processed. A BaseException with
            /// number_error of 0 or more is reported and gives false. Any other exception is
            /// rethrown, wrapped.
            /// </summary>
            public static bool CreateBinaryFile(List<VelkaData.Task> tasks, TaskInfo taskInfo, VelkaData VD, FilesMy inputfile)
            {
          
                bool r = false;
                try
                {
                    // This one instance is passed to every FileLX.TryCreate and
                    // TryCreateAccelerogram call of the run.
                    CFunctions C = new CFunctions();

                    var model = VD.globalStructureSettings.model;
                    // Declared outside the task loop, so a later task that skips the build branch
                    // still works with the parts built for an earlier task.
                    BinaryFile binaryFile = null;

                    for (int i = 0; i < tasks.Count; i++)
                    {
                        AnalysisTask at = (AnalysisTask)tasks[i];
                        // Stays null for static, linear stability, spectral and modal time
                        // analyses. FilPXDS.TryCreate receives it, and the IRS check below tests
                        // it.
                        mass_matrix_type? mass_mtrx_type = null;

                        // Under Lin or Probat merges, every task after the first skips the whole
                        // build branch and goes straight to its LX files, reusing the first task's
                        // header, TR, SUPX, PXDS and specChar.
                        if ((taskInfo.analysisMergeType == TaskInfo.e_merge_type.Lin || taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat) && i != 0 )
                        {

                        }
                        else
                        {
                            // A fresh builder for each pass, so no part carries over from the
                            // previous pass.
                            binaryFile = new BinaryFile();

                            // Suffix added to most file names in this pass. It stays empty for
                            // linear static, modal, stability and spectral analyses and for modal
                            // time analysis, so those file names carry no analysis id.
                            var anName = string.Empty;
                            // Set to true and never changed in this method, so each Probat check
                            // below depends only on the merge type.
                            var endStaticAnalyses = true;
                            // Holds the id of every task in the list, formatted with
                            // nDigitsFormat. These are the target folders for every CopyFiles call
                            // in a Probat pass.
                            var taskAnalysesFolder = new List<string>();
                            for (int bdfi = 0; bdfi < tasks.Count; bdfi++)
                            {
                                AnalysisTask atIBF = (AnalysisTask)tasks[bdfi];
                                taskAnalysesFolder.Add(atIBF.analysis.id.ToString(taskInfo.nDigitsFormat));
                            }


                            // The type of the settings object decides the name suffix and the mass
                            // matrix type. Static analysis gets the id suffix only when it is
                            // physically nonlinear or uses large deformations. An unknown settings
                            // type throws, and the catch below wraps that exception.
                            switch (at.analysis.settings)
                            {
                                case StaticAnalysisSettings st:
                                    if (st.Physical_nonlinearity() || st.geometric_nonlinearity == geometric_nonlinearity.LargeDeformations)
                                        anName = at.analysis.id.ToString(taskInfo.nDigitsFormat);
                                    break;
                                case ModalAnalysis ma:
                                    mass_mtrx_type = ma.mass_mtrx_type;
                                    break;
                                case LinearStabilityAnalysis la:
                                    break;
                                case SpectralAnalysis sa:
                                    break;
                                case TimeAnalysis ta:
                                    // Newmark linear, Newmark nonlinear and explicit analyses
                                    // carry their own mass matrix type. Modal time analysis and
                                    // any other time analysis leave it null.
                                    switch (ta)
                                    {
                                        case TimeAnalysis.ModalTimeAnalysis mt:
                                            break;
                                        case TimeAnalysis.NewmarkLinearAnalysis nl:
                                            mass_mtrx_type = nl.mass_mtrx_type;
                                            break;
                                        case TimeAnalysis.NewmarkNonlinearAnalysis nnl:
                                            mass_mtrx_type = nnl.mass_mtrx_type;
                                            break;
                                        case TimeAnalysis.ExplicitAnalysis e:
                                            mass_mtrx_type = e.mass_mtrx_type;
                                            break;
                                        default:
                                            break;
                                    }

                                    if (ta is TimeAnalysis.ModalTimeAnalysis) // fix protoze se i linearni vypocet tady metode modalni analyzy
                                        break;

                                    // Every time analysis except the modal one reaches this line
                                    // and gets the id suffix.
                                    anName = at.analysis.id.ToString(taskInfo.nDigitsFormat);
                                    break;
                                default:
                                    throw new Exception("Unknown analysis type!!!");
                            }

                            // Under Probat, the suffix is cleared again, so the files get base
                            // names and are then copied into every task folder.
                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                anName = string.Empty;

                            // XTRANS runs on the task before the transformation data is read. The
                            // read uses the same suffix as the file names built below.
                            Input.XTRANS((AnalysisTask)tasks[i], taskInfo, VD.globalStructureSettings.nDigitsFormat);
                            binaryFile.TR = FileTR.Read(VD, taskInfo, anName);

                            // These three names are used only for the Probat copies just below.
                            string fileBtri = taskInfo.name + FileEnum.BTRI + anName;
                            string fileEtri = taskInfo.name + FileEnum.ETRI + anName;
                            string fileVtri = taskInfo.name + FileEnum.VTRI + anName;
                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, fileBtri), true, taskAnalysesFolder);

                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, fileEtri), true, taskAnalysesFolder);

                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, fileVtri), true, taskAnalysesFolder);

                            // For a task that depends on a linear stability analysis, the pass
                            // stops here. Only TR is set and no header, SUPX or PXDS is built. The
                            // continue also skips this task's LX section.
                            if (at.analysis.dependency.Any(x => x.typ == Dependency.type.LinStability)) // linearni stabilita !!! - nechci tam VRUCHOV a nastaveni geotechnickeho modelu a podpor z jineho vypoctu!! 
                                continue;  // zavadeni pouze definice PXDS, PKON a ETRI
                                           // protoze tam jsou zatizeni od geotechnickeho modelu to co zavedu od dalsich uloh zkazi slozeni matice(presko inu a stiff)

                            if (VelkaData.Geotechnical_models.LoadGeotechSolidInfo(taskInfo, out var geotechSolidInfo))
                            {
                                // Set only when loading succeeds. Otherwise the field keeps its
                                // earlier value, which is null on a fresh builder.
                                binaryFile.geotechSolidInfo = geotechSolidInfo;
                            }
                            

                            // Builds specChar when there is at least one load, a special
                            // temperature load or a soil depth. With only a soil depth, FillData
                            // receives an empty load list.
                            if (at.analysis.loads.FirstOrDefault() != null || at.analysis.specialTemperatureLoadForTemperatureMaterials != null || VD.mesh.soilDepth != null)
                            {
                                binaryFile.specChar = new ElementsSpecialChar();

                                // Only loads of type StaticalLoads are passed on, plus the special
                                // temperature load when one exists.
                                List<Loads> temp = new List<Loads>();
                                if (at.analysis.loads.Count > 0)
                                    temp.AddRange(at.analysis.loads.Where(x => x.typ == Loads.e_type.StaticalLoads).ToList());
                                if (at.analysis.specialTemperatureLoadForTemperatureMaterials != null)
                                    temp.Add(at.analysis.specialTemperatureLoadForTemperatureMaterials);

                                ElementsSpecialChar.FillData(
                                    binaryFile.specChar, VD.referenceTemperatures,
                                    binaryFile.TR, temp,
                                    VD.mesh, VD.members.member, VD.surfaces.surface, VD.solids.solid, VD.mesh.soilDepth);

                                // When debug files are switched on, intermediate data is written
                                // as indented JSON to the working folder. Nothing later in this
                                // method reads these dumps.
                                if(GData.IsDebugFiles())
                                    File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}_Soil") + ".json", JsonConvert.SerializeObject(binaryFile.specChar, Newtonsoft.Json.Formatting.Indented));
                            }


                            // Must run before the SUPX, PXDS, PKON, LX and ISB steps, because each
                            // of them takes the header.
                            binaryFile.header = HeaderFile.Create(VD, at.analysis);


                            FileSUPX supportsExc;
                            // supportsExc is then extended by the dependency loop and rescaled by
                            // the geotechnical settings before it is stored and written.
                            FileSUPX.TryCreate(at, taskInfo, inputfile, i, VD, binaryFile.header, out supportsExc);


                            // prokladani supu 
                            foreach (var depend in at.analysis.dependency)
                            {
                                // Only the dependency types that relate to stiffness and strain
                                // pull in supports from an earlier analysis. All other types are
                                // ignored.
                                switch (depend.typ)
                                {
                                    case Dependency.type.All:
                                    case Dependency.type.MaterialStiffness:
                                    case Dependency.type.Stiffness:
                                    case Dependency.type.Strain:
                                    case Dependency.type.GeotechnicStiffness:
                                        string filePath = Path.Combine(taskInfo.RootWorkingFolder,
                                            SolverMc.AnalysesInfo.GetRelativeAnalysisInfoFilePath(taskInfo.name, 8000001));

                                        // Loads the info of the analyses this one depends on. Only
                                        // the first entry found is used.
                                        if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, depend.GetAnInfoType(), taskInfo.name,
                                        analysesIds: depend.analysisId.Select(x => (int?)x.analId).ToList(), out var aiList, false))
                                        {
                                            var path = Path.Combine(aiList[0].folder, aiList[0].name);

                                            // Tries path.SUPX first, then path.SUPX followed by
                                            // num. For example, with num 3 the second try is
                                            // "name.SUPX3". If neither file exists, the break
                                            // leaves the switch and this dependency adds nothing.
                                            string path2 = path + ".SUPX";
                                            string path3 = path + ".SUPX" + aiList[0].num.ToString();

                                            if (!File.Exists(path2))
                                            {
                                                path2 += aiList[0].num.ToString();
                                                if (!File.Exists(path2))
                                                    break;
                                            }

                                            FileSUPX.TryRead(path2, out var supportsEarlierIn);

                                            var headEar = supportsEarlierIn.header_array;
                                            // GetHashCode on an int-based enum returns its numeric
                                            // value, which is used here as the index into
                                            // header_array. Earlier supports are merged only when
                                            // that entry is positive.
                                            if (headEar[FileSUPX.Header.e_ix.SPX_SUP_ADD_POC.GetHashCode()] > 0)
                                            {
                                                foreach (var support in supportsEarlierIn.support)
                                                {
                                                    // Appends each non-empty earlier support whose index
                                                    // is greater than the current count. For example,
                                                    // with 5 supports, index 6 is added and index 5 is
                                                    // skipped. Each addition raises the count used for
                                                    // the next check.
                                                    if (support.type != FileSUPX.Data.type_add.Empty && supportsExc.support.Count < support.index)
                                                        supportsExc.support.Add(support);
                                                }
                                            }
                                        }
                                        break;
                                }
                            }

                            // Geotechnical2dModel supports are scaled by the square root of c1_x
                            // times c1_z. For example, c1_x 4 and c1_z 1 give 2, and each such
                            // support gets CspringCoef(2). A product of exactly 1 leaves the
                            // supports as they are.
                            if (at.analysis.geotechnicalSettings != null)
                            {
                                if (at.analysis.geotechnicalSettings is GeotechnicalAssignStiffnessSettings settings)
                                {
                                    if (settings.surface_coeficients != null)
                                    {
                                        var sqrt = Math.Sqrt(settings.surface_coeficients.c1_x * settings.surface_coeficients.c1_z);
                                        if (sqrt != 1)
                                        {
                                            foreach (var support in supportsExc.support)
                                            {
                                                if (support.type == FileSUPX.Data.type_add.Geotechnical2dModel)
                                                    support.CspringCoef(sqrt);
                                            }
                                        }
                                    }
                                }
                            }

                            // Stored only after the merging and scaling, so the SUPX file and
                            // every later LX call use the final support list.
                            binaryFile.SUPX = supportsExc;

                            if (SolverMc.GData.IsDebugFiles())
                                File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}_Supx") + ".json", JsonConvert.SerializeObject(supportsExc, Newtonsoft.Json.Formatting.Indented));


                            string fileSUPX = taskInfo.name + FileEnum.SUPX + anName;
                            FileSUPX.TryWrite(binaryFile.SUPX, taskInfo.WorkingFolder, fileSUPX, "999", inputfile, taskInfo.set);
                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, fileSUPX), true, taskAnalysesFolder);


                            string filePXDS = taskInfo.name + FileEnum.PXDS + anName;
                            string filePKON = taskInfo.name + FileEnum.PKON + anName;

                            string filePNL_CSB = taskInfo.name + FileEnum.CSB + anName;
                            string filePNL_MATX = taskInfo.name + FileEnum.PNL_MATX + anName;

                            // CSB is created from the analysis finite element data and written
                            // together with the viscosity map. That map is then passed to PXDS.
                            // filePNL_MATX is only used for the Probat copy.
                            FileCSB.TryCreateCSB(VD, at.analysis.finiteElementData, out var csbFile);
                            FileCSB.TryWriteCSB(binaryFile.list_material_viscosity_id, VD, inputfile, filePNL_CSB, csbFile);
                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, filePNL_CSB), true, taskAnalysesFolder);

                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, filePNL_MATX), true, taskAnalysesFolder);


                            // PXDS needs the header, TR, specChar, viscosity map and mass matrix
                            // type, which is why it comes after all of those steps.
                            FilPXDS.TryCreate(VD, at, binaryFile.header, binaryFile.TR, binaryFile.specChar,
                                binaryFile.list_material_viscosity_id, taskInfo, VD.geotechnical_models,
                                mass_mtrx_type, out var PXDS);
                            binaryFile.PXDSn = PXDS;

                            if (SolverMc.GData.IsDebugFiles())
                                File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}_PxdsPkon") + ".json", JsonConvert.SerializeObject(PXDS, Newtonsoft.Json.Formatting.Indented));

                            FilPXDS.TryWrite(binaryFile.PXDSn, binaryFile.header, taskInfo, inputfile, filePXDS, VD.globalStructureSettings.model);
                            // PKON receives the 0D to 3D contact lists from the PXDS data, so it
                            // must be written after PXDS is created.
                            FilePKON.TryWrite(
                                binaryFile.PXDSn.data.contact_0d,
                                binaryFile.PXDSn.data.contact_1d, binaryFile.PXDSn.data.contact_2d,
                                binaryFile.PXDSn.data.contact_3d, taskInfo, filePKON, inputfile, binaryFile.header);
                            // When TR is marked modified_1d, BTRI is written again from the PXDS
                            // data. Under Probat it is then copied a second time, after the copy
                            // made earlier in the pass.
                            if (binaryFile.TR.modified_1d)
                            {
                                string fileBTRI = taskInfo.name + FileEnum.BTRI + anName;
                                FileTR.TryWriteBtriExc(binaryFile.PXDSn, binaryFile.TR, model, taskInfo, inputfile, fileBTRI);
                                if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                    SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, fileBTRI), true, taskAnalysesFolder);
                            }

                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, filePXDS), true, taskAnalysesFolder);
                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, filePKON), true, taskAnalysesFolder);

                            // The section change transformation runs only for the first task.
                            // inputfile and VD are passed by ref, so the call may replace either
                            // one for the rest of the run.
                            if (i == 0)
                            {
                                Input.TransMatricesCreateSectionChange(ref inputfile, taskInfo, binaryFile.TR, binaryFile.PXDSn, ref VD);
                            }

                            // IRS reduction accepts only a diagonal mass matrix. Any other type,
                            // and a null type (for example from a static analysis), throws, and
                            // the message shows the value.
                            if (at.analysis.reduction != null &&
                                at.analysis.reduction is ImprovedReducedSystem irs)
                            {
                                if (!(mass_mtrx_type.HasValue && mass_mtrx_type.HasValue &&
                                    mass_mtrx_type.Value == mass_matrix_type.Diagonal))
                                    throw new Exception("In analyses IRS is not posible use mass_matrix_type: " + mass_mtrx_type);

                                // The CPO data is built from the IRS settings and written with the
                                // analysis suffix.
                                FileCPO.TryCreate(irs, out var fileCPOData);

                                if (SolverMc.GData.IsDebugFiles())
                                    File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}_Patra") + ".json", JsonConvert.SerializeObject(fileCPOData, Newtonsoft.Json.Formatting.Indented));


                                string fileCPO = taskInfo.name + FileEnum.CPO + anName;
                                FileCPO.TryWrite(fileCPOData, at, taskInfo, inputfile, fileCPO, model);

                                if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                    SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, fileCPO), true, taskAnalysesFolder);
                            }

                            // Gathers mesh, surface, solid, material, viscosity, shrinkage and
                            // section data together with the geotechnical info, viscosity map,
                            // PXDS and specChar of this pass.
                            FilePNL_INB.FillData(VD.mesh, VD.surfaces, VD.solids,
                                VD.materials, VD.materialViscoParameters, VD.materialShrinkageParameters.shrinkage,
                                at, binaryFile.geotechSolidInfo, binaryFile.list_material_viscosity_id, binaryFile.PXDSn, VD.sections,
                                binaryFile.specChar, out var pnl);

                            // This name has no analysis suffix, so every pass writes PNL_INB under
                            // the same name.
                            string filePNL = taskInfo.name + FileEnum.PNL_INB;
                            if (SolverMc.GData.IsDebugFiles())
                                File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}_BinarniSouborPNL") + ".json", JsonConvert.SerializeObject(pnl, Newtonsoft.Json.Formatting.Indented));


                            FilePNL_INB.TryWrite(pnl, binaryFile.list_material_viscosity_id, taskInfo.WorkingFolder, filePNL, "999", inputfile, taskInfo.set);
                            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat & endStaticAnalyses)
                                SolverMc.Functions.CopyFiles(Path.Combine(taskInfo.WorkingFolder, filePNL), true, taskAnalysesFolder);

                            // Looks up the massive geotechnical group by id, and a missing id
                            // throws. A solid group writes SMA and ISB only when the soilin depth
                            // table has entries. A surface group always writes them. Both pass the
                            // task index i to ISB.
                            if (at.analysis.geotechnicalSettings != null)
                            {
                                if (at.analysis.geotechnicalSettings.surfaceMassive != null)
                                {
                                    if (VD.geotechnical_models.geotechnical_masive.TryGetValue((int)at.analysis.geotechnicalSettings.surfaceMassive, out var group))
                                    {
                                        if (group is Geotechnical_models.SolidGroup solid)
                                        {
                                            if (VD.mesh.soilDepthSoilin != null && VD.mesh.soilDepthSoilin.tableIdIx.Count > 0)
                                            {
                                                FileSMA.TryCreate(binaryFile.PXDSn, VD.mesh.mto, out var SMA);
                                                FileSMA.TryWrite(SMA, taskInfo, inputfile);

                                                FileISB.TryCreate(VD, solid, VD.globalStructureSettings.globalAxisDown, binaryFile.header, out var a);


                                                if (SolverMc.GData.IsDebugFiles())
                                                    File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}_Isb") + ".json", JsonConvert.SerializeObject(a, Newtonsoft.Json.Formatting.Indented));

                                                FileISB.TryWrite(a, binaryFile.header, taskInfo, inputfile, i);
                                            }
                                        }
                                        else if (group is Geotechnical_models.SurfaceGroup surface)
                                        {
                                            FileSMA.TryCreate(binaryFile.PXDSn, VD.mesh.mto, out var SMA);
                                            FileSMA.TryWrite(SMA, taskInfo, inputfile);

                                            FileISB.TryCreate(taskInfo.RootWorkingFolder,
                                                (int)at.analysis.geotechnicalSettings.surfaceMassive,
                                                taskInfo.name, VD.mesh, VD.materials, surface,
                                                VD.globalStructureSettings.globalAxisDown, binaryFile.header, out var a);

                                            if (SolverMc.GData.IsDebugFiles())
                                                File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}_Isb") + ".json", JsonConvert.SerializeObject(a, Newtonsoft.Json.Formatting.Indented));


                                            FileISB.TryWrite(a, binaryFile.header, taskInfo, inputfile, i);
                                        }
                                    }
                                    else
                                        throw new Exception("Missing geotechnical masive");
                                }
                            }
                        }

                        // Runs for every task, including the later tasks of a Lin or Probat merge,
                        // but not for a task skipped by the linear stability continue above.
                        if (!(at.analysis.settings is LinearStabilityAnalysis)) // Linearni stabilita nema loady
                        {
                            // Numbers TimeLoads 1, 2, 3 in the order they appear, whatever the
                            // analysis id.
                            int indexZatizeniProStavebniVyvoj = 0;
                            {
                                for (int il = 0; il < at.analysis.loads.Count; il++) // loop je nutny protoze se muze menit at.analysis.id, ale jmeno LX tuto vlastnost nezohlednuje
                                {
                                    // Each LX file is named task name + LX + letter + number. The
                                    // number is the analysis id by default. Unit load analysis
                                    // uses the 1-based load position, for example the second load
                                    // of analysis 7 gets 2. TimeLoads use the running counter, and
                                    // mass loads under dynamic relaxation get 0.
                                    var anLet = at.GetCharacteristicLetter(at.analysis.loads[il]);

                                    var anLx = at.analysis.id.ToString(taskInfo.nDigitsFormat);

                                    if (at.analysis.settings is StaticAnalysisUnitLoad)
                                        anLx = (il + 1).ToString(taskInfo.nDigitsFormat);

                                    if (at.analysis.loads[il] is TimeLoads)
                                        anLx = (++indexZatizeniProStavebniVyvoj).ToString(taskInfo.nDigitsFormat);
                                    else if (at.analysis.loads[il] is MassLoads && at.analysis.settings is StaticAnalysis &&
                                        ((StaticAnalysis)at.analysis.settings).nonlinear_method == nonlinear_method.DynamicRelaxation)
                                    {
                                        anLx = 0.ToString(taskInfo.nDigitsFormat);
                                    }


                                    FileLX.TryCreate(VD, new List<Loads>() { at.analysis.loads[il] },
                                            taskInfo, inputfile, binaryFile.specChar, binaryFile.PXDSn, binaryFile.TR,
                                            binaryFile.SUPX, binaryFile.header, C, at, anLx, out FileLX lx);
                                    string fileLX = taskInfo.name + FileEnum.LX + anLet + anLx;
                                    FileLX.TryWrite(lx, fileLX, taskInfo.set, inputfile);
                                    fileLX = Path.Combine(taskInfo.WorkingFolder, fileLX);

                                    // If an LXNF file with the same number exists, the LX file is
                                    // replaced by LX × 1 + LXNF × (−1). This does not happen for
                                    // modal analysis or for the letter "D".
                                    string pathLXNF = Path.Combine(taskInfo.WorkingFolder, taskInfo.name + FileEnum.LXNF + anLx);

                                    if (!(at.analysis.settings is ModalAnalysis) &&
                                        (File.Exists(pathLXNF)) && anLet != "D")
                                    {
                                        FileLX.TryCombinateLxAndWriteResultLx(new List<string>(2) { fileLX, pathLXNF }, new List<double> { 1, -1 }, fileLX, taskInfo.set, inputfile,
                                            new List<bool> { false, true }, new List<bool> { false, true });
                                    }

                                    // vytvorim z jednoho acce dalsi zatizeni 
                                    FileLX.TryCreateAccelerogram(VD, new List<Loads>() { at.analysis.loads[il] },
                                           taskInfo, inputfile, binaryFile.specChar, binaryFile.PXDSn, binaryFile.TR,
                                           binaryFile.SUPX, binaryFile.header, C, at, out var additionalLX);
                                    // Extra loads created from an accelerogram are written as LX
                                    // files with the same letter and numbered 1, 2, … in list
                                    // order.
                                    if (additionalLX != null && additionalLX.Count > 0)
                                    {
                                        for (int ilx = 0; ilx < additionalLX.Count; ilx++)
                                        {
                                            string that = taskInfo.name + FileEnum.LX + anLet + (ilx + 1).ToString(taskInfo.nDigitsFormat);
                                            FileLX.TryWrite(additionalLX[ilx], that, taskInfo.set, inputfile);
                                        }
                                    }
                                }
                            }

                            // For pushover analysis, a Fortran routine creates the file
                            // name.LX_Pushover. A failed call, or a missing file afterwards,
                            // throws. If a manual LX file exists, the two are combined with
                            // weights 1 and 1 into the manual file. Otherwise the generated file
                            // is copied to that name.
                            if (at.analysis.settings is PushoverAnalysis pushov)
                            {
                                string anLet = at.GetCharacteristicLetter(null);

                                var anLx = at.analysis.id.ToString(taskInfo.nDigitsFormat);

                                string lx_manual = Path.Combine(taskInfo.WorkingFolder, taskInfo.name) + FileEnum.LX + anLet + anLx;

                                var sett = (PushoverAnalysis)at.analysis.settings;

                                string LX = "LX_Pushover";

                                // The control node stays 0 unless the limit value is a nodal
                                // deformation, which supplies its node id.
                                int controlNodeIx = 0;
                                if (sett.limitValue is AnalysisSettings.LimitNodalDeformation deformation)
                                    controlNodeIx = deformation.nodeId;

                                int nerr;
                                if (!FortranFunctions.Pushover_CreateLX(Path.Combine(taskInfo.WorkingFolder, taskInfo.name),
                                    taskInfo.nDigits, LX, sett.Modal_analysis.analysisId, sett.GetDirection(), sett.Modal_analysis.distributionLoad, controlNodeIx, out nerr))
                                    throw new Exception("Function Pushover_CreateLX returned error = " + nerr);

                                // The path where Pushover_CreateLX is expected to have written its
                                // output.
                                LX = Path.Combine(taskInfo.WorkingFolder, taskInfo.name) + "." + LX;
                                if (!File.Exists(LX))
                                    throw new Exception("Function Pushover_CreateLX did not created file " + LX + "!");

                                if (File.Exists(lx_manual))
                                    FileLX.TryCombinateLxAndWriteResultLx(new List<string>(2) { lx_manual, LX }, new List<double> { 1, 1 }, lx_manual, taskInfo.set, inputfile);
                                else
                                    File.Copy(LX, lx_manual);

                            }
                        }
                    }

                    // Reached only when the loop finishes without an exception.
                    r = true;
                }
                catch (Exception ex)
                {
                    r = false;
                    // The task guid is set on the error before it is queued as a message, and each
                    // logger also records the text. Any other exception leaves this method wrapped
                    // in a new Exception.
                    if (ex is BaseException be && be.number_error >= 0)
                    {
                        be.solver_task_error.SetGuid(taskInfo.guid);
                        taskInfo.actions.EnqueueMy(new NewCommunication.Message(be.solver_task_error));
                        taskInfo.logger?.ForEach(x => x.Error(ex.Message));
                    }
                    else
                        throw new Exception("Wrong Input Binary Files! Contact Doe.", ex);
                }

                return r;
            }

            /// <summary>
            /// Builds one plate input set for each geological region, each in a subdirectory named
            /// after the region id. Returns the result of the last region's TR write, or false when
            /// there are no regions. No exception is caught here.
            /// </summary>
            public static bool CreateBinaryFileMinCurvature(string name, TaskInfo taskInfo, FilesMy inputfile, MinCurvatureTask t)
            {
                bool r = false;


          

                foreach (var geo_reg in t.model.geological_regions)
                {
                    inputfile.SetSubDir(string.Format($"{geo_reg.id}"));

                    BinaryFile binaryFile = new BinaryFile();

                    string file_opt_dir = geo_reg.id.ToString();
                    // Loads the mesh that belongs to this region from the region folder inside the
                    // working folder.
                    Mesh mesh = Mesh.LoadMesh(Path.Combine(taskInfo.WorkingFolder, file_opt_dir), name);

                    // Empty, so the SUPX, PXDS and PKON names carry no suffix.
                    string id_form_file = string.Empty;

                    model_type model = model_type.PLATE;
                    // Works on a deep copy, so deleting the surfaces that are not listed for this
                    // region leaves t.model.surfaces unchanged for the other regions.
                    var surface = DeepClone<Surfaces>(t.model.surfaces);
                    surface.DeleteSurfaces(surface.surfaceIds.Keys.Except(geo_reg.surfaces).ToList());

                    // The header comes from the region mesh with the PLATE model. TR is built
                    // fresh and only its ETRI part is filled from the trimmed surfaces.
                    binaryFile.header = HeaderFile.Create(mesh, model);
                    binaryFile.TR = new FileTR();
                    binaryFile.TR.elem_trn = FileTR.CreateETRI(surface, mesh, model);
                    r = FileTR.TryWrite(binaryFile.TR, model, taskInfo, inputfile);

                    //DEFINICE PODPORY
                    string fileSUPX = taskInfo.name + FileEnum.SUPX + id_form_file;

                    // Supports come from the region's node ids.
                    FileSUPX.TryCreate(geo_reg.node_id, binaryFile.header, out var supportsExc);
                    binaryFile.SUPX = supportsExc;

                    if (SolverMc.GData.IsDebugFiles())
                        File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, fileSUPX) + ".json", JsonConvert.SerializeObject(supportsExc, Newtonsoft.Json.Formatting.Indented));

                    FileSUPX.TryWrite(binaryFile.SUPX, taskInfo.WorkingFolder, fileSUPX, "999", inputfile, taskInfo.set);

                    //DEFINCICE SITE MATER, ELEMENTU => PXDS
                    string filePXDS = taskInfo.name + FileEnum.PXDS + id_form_file;
                    string filePKON = taskInfo.name + FileEnum.PKON + id_form_file;
                    // This PXDS overload builds element data from the header, mesh, TR and trimmed
                    // surfaces only.
                    FilPXDS.TryCreate(binaryFile.header, mesh, binaryFile.TR, surface.surface, out var PXDS);
                    binaryFile.PXDSn = PXDS;

                    if (SolverMc.GData.IsDebugFiles())
                        File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, filePXDS) + ".json", JsonConvert.SerializeObject(PXDS, Newtonsoft.Json.Formatting.Indented));

                    FilPXDS.TryWrite(binaryFile.PXDSn, binaryFile.header, taskInfo, inputfile, filePXDS, model); // toto je data mesh - dulezite pro PLATE

                    // Collects the case numbers of every LX file written for this region. The CASE
                    // line of the macro is built from it.
                    SolverMc.Functions.StringProValues casePro = new SolverMc.Functions.StringProValues("CASE = ", 40);
                    // load
                    var node_ids = geo_reg.node_id;
                    switch (t.model.typ)
                    {
                        // Each table entry of this region whose addWeight is false becomes one LX
                        // file named with its caseId, and that caseId is added to the CASE list.
                        case Geotechnical_models.SurfaceGroup.e_type.soilin:
                            foreach (var data in t.model.table_data)
                            {
                                if (data.Key.soilin_id == geo_reg.id && !data.Value.addWeight)
                                {
                                    casePro.AddValue(data.Value.caseId);

                                    FileLX.TryCreate(node_ids, data.Key.dataValueType, data.Value.data,
                                    binaryFile.SUPX, binaryFile.header, out var lx);
                                    binaryFile.LX.Add(lx);

                                    string fileLX = taskInfo.name + FileEnum.LX + data.Value.caseId.ToString(taskInfo.nDigitsFormat);
                                    FileLX.TryWrite(lx, fileLX, taskInfo.set, inputfile);
                                }
                            }
                            break;
                        case Geotechnical_models.SurfaceGroup.e_type.minCurvaruteFunction:
                            // The nodes are replaced by those of minCurvarutenodes. The first
                            // node's z count sets the number of cases, and an empty node list
                            // makes First throw. Case i+1 uses the i-th z of every node as the
                            // terrain level.
                            node_ids = node_ids = t.model.minCurvarutenodes.Select(x => x.nodeId).ToList();
                            int repead = t.model.minCurvarutenodes.First().z.Count;
                            for (int i = 0; i < repead; i++)
                            {
                                var levels = t.model.minCurvarutenodes.Select(x => x.z[i]).ToList();
                                casePro.AddValue(i + 1);


                                FileLX.TryCreate(node_ids, Geotechnical_models.SurfaceGroup.SoilDataValueType.teren, levels,
                                             binaryFile.SUPX, binaryFile.header, out var lx);
                                binaryFile.LX.Add(lx);

                                string fileLX = taskInfo.name + FileEnum.LX + (i + 1).ToString(taskInfo.nDigitsFormat);
                                FileLX.TryWrite(lx, fileLX, taskInfo.set, inputfile);
                            }
                            break;
                        // Any other model type throws. This method does not catch it.
                        default:
                            throw new Exception("Unknown min curvature input type.");
                    }



                    // makro
                    List<string> pro = new List<string>();
                    // Macro lines, each ending in a newline. The same list is stored as PRO, as
                    // PROL, and as PROL followed by kuz formatted with nDigitsFormat.
                    pro.Add("SYSTEM = " + taskInfo.GetSystemProString() + Environment.NewLine);
                    pro.Add("ULOHA = " + name + Environment.NewLine);
                    pro.Add("NE = " + 10 + Environment.NewLine);
                    pro.Add("VOLBY = " + "FFFTFFFFFF" + Environment.NewLine);
                    pro.Add("VYPOCET = " + "FFFFTTTTTTFFFF" + Environment.NewLine);
                    pro.Add("MFFORM = " + "NODAL" + Environment.NewLine);
                    pro.Add("NDIGITS = " + taskInfo.nDigits + Environment.NewLine);
                    pro.Add("LAGRANGE = " + "CONSTR" + Environment.NewLine);
                    pro.Add("SOLVER = " + "DIRECT, NOCONSING" + Environment.NewLine);
                    pro.Add(casePro + Environment.NewLine);
                    // Used only as the number suffix of the third macro file name.
                    int kuz = 1;

                    inputfile.AddFile(new FilesMy.File(taskInfo.name + FileEnum.PRO, pro));
                    inputfile.AddFile(new FilesMy.File(taskInfo.name + FileEnum.PROL, pro));
                    inputfile.AddFile(new FilesMy.File(taskInfo.name + FileEnum.PROL + kuz.ToString(taskInfo.nDigitsFormat), pro));



                }
                // Resets the subdirectory, so files added to inputfile afterwards go to its root
                // again.
                inputfile.SetSubDir(string.Empty);
                return r;

            }
        }
    }
}
