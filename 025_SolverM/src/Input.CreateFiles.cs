/*
 * Builds the input files in a task's working folder before a solver run, choosing the work by the
 * runtime type of the first task in the list. The public CreateFiles creates the FilesMy buffer
 * for the working folder and dispatches per task type: mesh, section and cutting-pattern files,
 * transformation matrices, nodal constraints, curve fitting, minimum-curvature models, or the full
 * analysis input through the private CreateFiles. It then flushes the buffer with WriteAllFiles
 * and returns whether the step succeeded. GINXfile.CreateOrModifyGinxFile patches a binary GINX
 * file in the mesh folder in place by appending sections and rewriting header offsets. AddRanges
 * compresses integer lists into (start, end, flag) ranges, and WriteRanges writes them to a binary
 * stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows;
using static SolverM.VelkaData;
using SolverM;
using static SolverM.MinorTask;
using static SolverM.NewCommunication;
using Serilog;
using Serilog.Core;
using SolverMc;
using SolverMi;
using Newtonsoft.Json;
using static SolverM.NewCommunication;
using SolverM;
using static System.Net.Mime.MediaTypeNames;
using AnInfo = SolverMc.AnalysesInfo.AnInfo;
using e_type = SolverMc.AnalysesInfo.e_type;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class Input
    {

        /// <summary>
        /// Only tasks[0] decides the branch, but the whole list goes on to the analysis,
        /// cutting-pattern and section branches. The result is false when a branch fails softly: a
        /// missing mesh folder for cutting patterns, mesh info that cannot be loaded for
        /// transformation matrices or nodal constraints, or a minimum-curvature task with neither
        /// spec bit 5 nor bit 6 set. Other failures are thrown.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> CreateFiles(List<VelkaData.Task> tasks
                , MinorTask.TaskInfo taskInfo
                , VelkaData VD)
        {
            // Stays false unless a branch sets it; an early return hands back this false value
            // without calling WriteAllFiles.
            bool b = false;

            // Start time for the duration written in the closing log line.
            DateTime dateTime0 = DateTime.Now;

            // Replaced on every call so nothing buffered for an earlier task is carried over;
            // buffered content reaches disk only at the WriteAllFiles call after the switch.
            Files = new SolverMc.FilesMy(taskInfo.WorkingFolder);

            // Clean tasks skip the start and end log lines; a null logger list means nothing is
            // logged.
            if (taskInfo.task != e_task.Clean)
            {
                taskInfo.logger?.ForEach(lg => lg.Information($"     Input - start."));
            }

            switch (tasks[0])
            {
                // Analysis input is built by the private overload below, and its result is
                // returned unchanged.
                case AnalysisTask t:

                    b = CreateFiles(tasks, t, taskInfo, VD);
                    break;

                // Mesh generation writes through this Input instance and counts as success unless
                // Mesh.CreateFiles throws.
                case MeshTask t:

                    Mesh.CreateFiles(VD, this, taskInfo.system);
                    b = true;
                    break;

                case CuttingPatternTask t:

                    {
                        // The mesh location is looked up under the root folder derived from the
                        // master root, unlike the other branches, which use
                        // taskInfo.RootWorkingFolder.
                        string analysisWorkingFolder = VD.GetRootWorkingFolder(taskInfo.MasterRootWorkingFolder);
                        if (AnInfo.TryLoadAnInfo(analysisWorkingFolder, e_type.Mesh, taskInfo.name, null, out AnInfo info)) {
                            string source = info.folder;
                            // A missing mesh folder is reported by message box (when allowed), to
                            // the log and to the error log, and false is returned before the
                            // buffer is written.
                            if (!Directory.Exists(source))
                            {
                                if (taskInfo.ShowMsgBox())
                                    MessageBox.Show("Missing mesh folder!");
                                taskInfo.actions.EnqueueMy(new AddTextToLog(@"Missing mesh folder!" + Environment.NewLine));
                                taskInfo.actions.EnqueueMy(new AddTextToLogErr(@"Missing mesh folder!" + Environment.NewLine));
                                return b;
                            }

                            // Copies only the top-level files of the mesh folder into the working
                            // folder; subfolders are not copied.
                            Mlink.CopyContentOfFolder(source, taskInfo.WorkingFolder, SearchOption.TopDirectoryOnly, null, null, false);
                            CopyDependencyFiles(tasks, taskInfo, VD);
                            // When the pattern is tied to an analysis, the working-folder XYZ file
                            // is changed through ChangeXyzFile with a single mesh-type Dependency
                            // on that analysis id and factor 1.
                            if (t.fromAnalysisId != null)
                                ChangeXyzFile(ref VD, VD.GetRootWorkingFolder(taskInfo.MasterRootWorkingFolder),
                                                            taskInfo.WorkingFolder, taskInfo.name,
                                                            new List<Dependency>(1) { new Dependency((int)t.fromAnalysisId, Dependency.type.Mesh, 1d) }, false);

                            // An explicit pattern takes precedence: the optimized pattern is used
                            // only when pattern is empty, and with both empty no pattern file is
                            // written.
                            if (t.pattern.Count > 0)
                            {
                                        CreateCutdFile(VD, taskInfo.name);
                                        CreatePatdFile(t, VD, taskInfo.name);
                            }
                            else if (t.optimized_pattern.Count > 0)
                            {
                                CreateOpatdFile(VD, this, taskInfo.name);
                            }

                        }
                        else {
                            // Unlike a missing folder, failure to load the mesh info is thrown
                            // rather than returned as false.
                            throw new Exception("Cannot read info about Mesh location!");
                        }
                    }
                    b = true;
                    break;

                case SectionTask t:

                    CopyDependencyFiles(tasks, taskInfo, VD);

                    // Section files are generated after the dependency files have been copied.
                    Mesh.CreateFiles(taskInfo.name, t.sectionGeometry, Files, taskInfo.system);

                    string orgPath = Path.Combine(taskInfo.WorkingFolder, "ORG");
                    string tmpPath = Path.Combine(orgPath, t.sectionGeometry.CreateFemTorsName() + ".XYZ_CSF");
                    // For a phased section whose torsion geometry file already exists in the ORG
                    // subfolder, the "_CSF" files of ORG are copied up to the working folder and
                    // the copied XYZ_CSF file is rotated.
                    if (t.sectionGeometry.phased_section && File.Exists(tmpPath))
                    {
                        Mlink.CopyContentOfFolder(orgPath, taskInfo.WorkingFolder, SearchOption.TopDirectoryOnly, null, "_CSF", true);
                        tmpPath = Path.Combine(taskInfo.WorkingFolder, t.sectionGeometry.CreateFemTorsName() + ".XYZ_CSF");

                        if (File.Exists(tmpPath))
                        {              
                            FemTors.IData.CreateIData(Path.Combine(taskInfo.WorkingFolder, t.sectionGeometry.CreateFemTorsName()), 
                                FemTors.IData.e_file.Output, out FemTors.IData iData);
                            if (iData != null)
                            {
                                double[] fi = iData.GetPrurezInfo();
                                // The rotation is applied only when the section info array has
                                // exactly 100 entries; otherwise the file stays as copied.
                                if (fi.Length == 100)
                                {
                                    // The angle is the negated entry 24, and values within 1e-06
                                    // of zero are skipped so the file is not rewritten for a
                                    // negligible rotation. For example, fi[24] = 0.3 gives dfi =
                                    // -0.3 and Transform2D(-0.3).
                                    double dfi = -fi[24];
                                    if (Math.Abs(dfi) > 1e-06)
                                    {

                                        // Loaded as 2D, transformed and written back over the same
                                        // path.
                                        VelkaData.Mesh.Xyz xyz = VelkaData.Mesh.Xyz.LoadXyz(tmpPath, VelkaData.Mesh.e_dimension.two);
                                        xyz.Transform2D(dfi);
                                        xyz.WriteToFile(tmpPath);
                                    }
                                }
                            }
                        }
                    }

                    // Success here comes from CreateMatcs, not from the file steps above.
                    b = CreateMatcs(taskInfo, t, this, VD);
                    break;
                case TransMatricesTask t:

                    {
                        // The mesh info is looked up in taskInfo.RootWorkingFolder; if it cannot
                        // be loaded, b stays false and nothing is thrown.
                        string analysisWorkingFolder = taskInfo.RootWorkingFolder;
                        if (AnInfo.TryLoadAnInfo(analysisWorkingFolder, e_type.Mesh, taskInfo.name, null, out AnInfo info)) {
                            string source = info.folder;
                            if (!Directory.Exists(source))
                            {
                                throw new Exception("Missing mesh!");
                            }
                            // SDPCreate runs only when TransMatricesCreate succeeded, because &&
                            // short-circuits.
                            b = TransMatricesCreate(ref this.Files, taskInfo, ref VD);
                            b = b && SDPCreate(ref this.Files, taskInfo, ref VD);
                        }
                    }
                    break;

                case NodalConstraintsTask t:

                    {
                        string analysisWorkingFolder = taskInfo.RootWorkingFolder;
                        if (AnInfo.TryLoadAnInfo(analysisWorkingFolder, e_type.Mesh, taskInfo.name, null, out AnInfo info)) {
                            string source = info.folder;
                            if (!Directory.Exists(source))
                            {
                                throw new Exception("Missing mesh!");
                            }
                            // The result is the constraint's calculated flag as read after
                            // Calculate on VD.mesh.
                            t.nodal_constraint.Calculate(VD.mesh, taskInfo);
                            b = t.nodal_constraint.calculated;
                        }
                    }
                    break;

                case CurveFittingTask t:

                    // Parameters are fitted first; the file is saved only when the function
                    // reports itself calculated, otherwise b stays false.
                    VelkaData.Function.FittingFunction.CalculateParameters(t.fittingFunction, taskInfo.vacatko, null);
                    if (t.fittingFunction.Calculated())
                        b = t.fittingFunction.SaveToFile(taskInfo);
                    break;

                // A clean task is treated as unknown here and always ends in an exception, after
                // an optional message box showing its JSON.
                case CleanTask t:
                    if (taskInfo.ShowMsgBox())
                        MessageBox.Show("Unknown Task! " + JsonConvert.SerializeObject(t, Newtonsoft.Json.Formatting.None));
                    throw new Exception("Unknown Task! " + JsonConvert.SerializeObject(t, Newtonsoft.Json.Formatting.None));

                case DiscontinuityTask t:

                    Mesh.CreateFiles(VD.name, t.discontinuity, this, taskInfo.system);
                    b = true;
                    break;

                case MinCurvatureTask t:

                    // Spec bit 5 selects text input: a definition file plus GEO and DIV files per
                    // geological region. Bit 6, checked only when bit 5 is clear, selects a binary
                    // file.
                    if (Functions.BitIsSet(taskInfo.spec, 5)) {
                        t.model.CreateDefinitionFile(taskInfo.WorkingFolder, taskInfo.name);

                        foreach (var r in t.model.geological_regions)
                        {
                            // Each region gets its own subfolder named after its id, and the
                            // buffer is pointed at it so that region's GEO and DIV files land
                            // there.
                            this.Files.SetSubDir($"{r.id}");
                            Directory.CreateDirectory(Path.Combine(taskInfo.WorkingFolder, $"{r.id}"));

                            // Deep-cloned so deleting the surfaces outside the region leaves
                            // t.model.surfaces whole for the next region. For example, with
                            // surfaces 1 to 4 and r.surfaces = {2, 3}, surfaces 1 and 4 are
                            // deleted from the clone only.
                            Surfaces surfaces = VelkaData.DeepClone<Surfaces>(t.model.surfaces);
                            surfaces.DeleteSurfaces(surfaces.surfaceIds.Keys.Except(r.surfaces).ToList());
                            Mesh.CreateGEO(VD.name, this.Files, taskInfo.system, "10", t.model.nodes, t.model.lines, surfaces);
                            Mesh.CreateDIV(VD.name, this.Files, new List<string>() { "CF_REFN    0" }, t.model.mesh_size);

                        }

                        // Resets the subfolder so the final WriteAllFiles and any later writes use
                        // the working folder itself.
                        this.Files.SetSubDir(string.Empty);

                        b = true;                    
                    }
                    else if (Functions.BitIsSet(taskInfo.spec, 6)) {
                        InputBinaryFile.BinaryFile.CreateBinaryFileMinCurvature(VD.name, taskInfo, this.Files, t);

                        b = true;
                    }
                    break;

                // Any other task type throws after an optional message box with the task
                // serialized to JSON.
                default:
                    if (taskInfo.ShowMsgBox())
                        MessageBox.Show("Unknown Task! " + JsonConvert.SerializeObject(tasks[0], Newtonsoft.Json.Formatting.None));
                    throw new Exception("Unknown Task! " + JsonConvert.SerializeObject(tasks[0], Newtonsoft.Json.Formatting.None));
            }

            // Flushes everything buffered during the branch; it is reached only when no branch
            // returned early or threw.
            Files.WriteAllFiles(true);

            if (taskInfo.task != e_task.Clean)
            {
                taskInfo.logger?.ForEach(lg => lg.Information($"     Input - end. Timespan:{DateTime.Now.Subtract(dateTime0)}"));
            }

            return b;
        }

        //Mesh/Analysis
        private bool CreateFiles(List<VelkaData.Task> tasks, AnalysisTask t, TaskInfo taskInfo, VelkaData VD)
        {
            // Builds the full analysis input. It copies the mesh folder, writes the auxiliary
            // files, converts imperfections into load cases, changes the XYZ file by dependencies
            // and finally creates the binary file. For spectral analysis only the auxiliary files
            // are written, and the result is true.
            bool b = false;

            // Mesh info that cannot be loaded is thrown; loaded info whose folder is missing
            // returns false after logging.
            if (AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, e_type.Mesh, taskInfo.name, null, out AnInfo info))
            {
                taskInfo.actions.EnqueueMy(new AddTextToLog(@"     Input - start." + Environment.NewLine));
                string source = info.folder;
                if (!Directory.Exists(source))
                {
                    taskInfo.logger?.ForEach(lg => lg.Error("Missing mesh folder!"));
                    if (taskInfo.ShowMsgBox())
                        MessageBox.Show("Missing mesh folder!");
                    taskInfo.actions.EnqueueMy(new AddTextToLog(@"Missing mesh folder!" + Environment.NewLine));
                    taskInfo.actions.EnqueueMy(new AddTextToLogErr(@"Missing mesh folder!" + Environment.NewLine));
                    return b;
                }

                // Mesh files are copied before any helper runs, so the working folder already
                // holds the mesh when the auxiliary files are written.
                Mlink.CopyContentOfFolder(source, taskInfo.WorkingFolder, SearchOption.TopDirectoryOnly, null, null, false);

                // These auxiliary files are written for every analysis type, before the spectral
                // check; the helpers given tasks[0] see only the first task.
                CopyDependencyFiles(tasks, taskInfo, VD);
                CreateFbiFile(VD, tasks, taskInfo, false);
                CreateDiscontinuitiesFiles(taskInfo, t.analysis.discontinuity);
                CreateEeFile(taskInfo);
                CreateSprutFiles(VD, tasks, taskInfo);
                CreateFunFile(VD, taskInfo);
                CreateFunXFile(VD, tasks, taskInfo);
                CreateProFile(VD, tasks, taskInfo, false);
                CreateIrFile(VD, tasks[0], taskInfo);
                CreateContFile(VD, tasks[0], taskInfo);
                CreateContFile2(VD, tasks[0], taskInfo);

                // Spectral analysis skips the per-task loop, the XYZ change and the binary file.
                if (t.analysis.settings is SpectralAnalysis == false)
                {
                    // Every task in the list is cast to AnalysisTask, so a task of another type
                    // makes the cast throw.
                    for (int iT = 0; iT < tasks.Count; iT++)
                    {
                        // The settings tested are those of the first task, while the EXM file is
                        // written per task. Modal analysis and time analysis get one, except modal
                        // time analysis.
                        switch (t.analysis.settings)
                        {
                            case ModalAnalysis ma:
                                CreateExmFile(VD, ma.neglectMasses, (AnalysisTask)tasks[iT], taskInfo);
                                break;
                            case TimeAnalysis ta:
                                if (!(t.analysis.settings is TimeAnalysis.ModalTimeAnalysis))
                                    CreateExmFile(VD, ta.neglectMasses, (AnalysisTask)tasks[iT], taskInfo);
                                break;
                        }

                        AnalysisTask tt = (AnalysisTask)tasks[iT];
                        for (int i = 0; i < tt.analysis.loads.Count; i++) {
                            // When imperfectionCase is null, the lifted comparison j < null is
                            // false, so the loop body is skipped.
                            for (int j = 0; j < tt.analysis.loads[i].imperfectionCase?.imp.Count; j++) {
                                // A converted imperfection may yield a new load case, added to the
                                // load with the factor at the same index. It may also yield a
                                // replacement imperfection that overwrites entry j. The task's
                                // loads are thus changed in place before the binary file is built.
                                if (VelkaData.LoadCase.ConvertToLoadCase(tt.analysis.loads[i].imperfectionCase.imp[j], ref VD, taskInfo, 0, 0, out VelkaData.LoadCase new_loadCase, out Imperfection_base new_imperfection)) {
                                    if (new_loadCase != null) {
                                        tt.analysis.loads[i].AddLoadCase(new_loadCase, tt.analysis.loads[i].imperfectionCase.factors[j]);
                                    }
                                    if (new_imperfection != null) {
                                        tt.analysis.loads[i].imperfectionCase.imp[j] = new_imperfection;
                                    }
                                }
                            }
                        }                        
                    }

                    // Runs after the load conversion and before the binary file, using the first
                    // task's dependencies.
                    ChangeXyzFile(ref VD, taskInfo.RootWorkingFolder, taskInfo.WorkingFolder, taskInfo.name, t.analysis.dependency, true);

                    taskInfo.logger?.ForEach(lg => lg.Debug($"     Transformation jed - start."));
                    taskInfo.actions.EnqueueMy(new AddTextToLog(@"     Transformation jed - start." + Environment.NewLine));
                    // The binary input file decides the result; on failure the method returns at
                    // once without the end log line.
                    b = InputBinaryFile.BinaryFile.CreateBinaryFile(tasks, taskInfo, VD, Files);
                    taskInfo.actions.EnqueueMy(new AddTextToLog(@"     Transformation jed - end." + Environment.NewLine));
                    taskInfo.logger?.ForEach(lg => lg.Debug($"     Transformation jed - end."));

                    if (b == false) return b;
                }
                else
                    b = true;

                taskInfo.actions.EnqueueMy(new AddTextToLog(@"     Input - end." + Environment.NewLine));
            }
            else
                throw new Exception("Cannot read info about Mesh location!");


            return b;
        }

        public static partial class GINXfile
        {

            /// <summary>
            /// Patches the .GINX file in the mesh folder, not the working folder, in place. It runs
            /// only when there are nodal constraints with node_on_member, tendons, or an existing
            /// file. BinaryReader and BinaryWriter share one FileStream, so each bw.Seek also
            /// positions the following br reads. Throws when the mesh info cannot be loaded or is
            /// marked as ended by error.
            /// </summary>
            public static void CreateOrModifyGinxFile(VelkaData VD, TaskInfo taskInfo, FileTR fileTR)
            {
                if (!AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, e_type.Mesh, taskInfo.name, null, out AnInfo info))
                {
                    throw new Exception("Could not find Mesh folder for integrated entities evaluation.");
                }
                else
                {
                    if (info.error)
                    {
                        throw new Exception("Could not load Mesh because it ended by error.");
                    }
                }

                string meshPath = info.folder;
                string ginxPath = Path.Combine(meshPath, taskInfo.name + ".GINX");

                List<NodalConstraint> ligac = VD.contacts.nodalConstraints.Where(x => x.node_on_member == true).ToList();

                if (ligac.Count > 0 || VD.members.tendons?.Count > 0 || File.Exists(ginxPath))
                {
                    using (FileStream fs = new FileStream(ginxPath, FileMode.OpenOrCreate))
                    {

                        using (BinaryReader br = new BinaryReader(fs))
                        {
                            using (BinaryWriter bw = new BinaryWriter(fs))
                            {
                                fs.Seek(0, SeekOrigin.Begin);

                                // An empty or new file yields fewer than 4 header items and gets a
                                // fresh header; a header with 4 to 19 items is rejected.
                                Header.Read(br, out int[] headerForRw, out int nhead);
                                if (nhead < 4)
                                {
                                    headerForRw = Header.Create();
                                }
                                else
                                {
                                    if (nhead < 20)
                                    {
                                        throw new Exception("Problem with header in file " + ginxPath + "!");
                                    }
                                }

                                bw.Seek(0, SeekOrigin.Begin);
                                // Written back at once so a new file has its header region before
                                // sections are appended at the end. It is rewritten with new
                                // offsets at the close, which relies on its length not changing.
                                Functions.Write(bw, headerForRw);

                                // Maps (end node of an element, kind) to (element j, x, y, z).
                                // Kind 1 comes from the first table and kind 2 from the second,
                                // and the first entry for a key wins.
                                Dictionary<(int, int), (int, double, double, double)> GH = new Dictionary<(int, int), (int, double, double, double)>();
                                // First table: offset header[3], record count header[4], record
                                // size header[5].
                                if (headerForRw[4] > 0)
                                {
                                    bw.Seek(headerForRw[3], SeekOrigin.Begin);

                                    // Each record's read fields are 2 ints and 8 doubles, 72
                                    // bytes. The rest of a longer record is skipped, and a record
                                    // size under 72 is rejected. For example, size 80 gives skip
                                    // 8.
                                    int bytes = 72;
                                    int skip = (headerForRw[5] - bytes);
                                    if (skip < 0) throw new Exception("Wrong number of reading and wrote bytes in GINX file " + 15.ToString() + "!");

                                    for (int i = 0; i < headerForRw[4]; i++)
                                    {
                                        int enx = br.ReadInt32();     // I6 : NEL
                                        int j = br.ReadInt32();     // I6 : NA
                                        double reb = br.ReadDouble();     // E12.5 : RE1
                                        double red = br.ReadDouble();     // E12.5 : RE2
                                        double[] orgb = new double[3];
                                        double[] orgd = new double[3];
                                        Functions.Read(br, orgb);       // 3E12.5 : ORGX1,ORGY1,ORGZ1
                                        Functions.Read(br, orgd);       // 3E12.5 : ORGX2,ORGY2,ORGZ2

                                        (int, int) ij = VD.mesh.GetElem1dNodes(enx);
                                        (int, int) jk = VD.mesh.GetElem1dNodes(j);

                                        // Interpolation runs along element j, whose end nodes are
                                        // jk, while the keys use the end nodes of element enx.
                                        double[] j_xyz = VD.mesh.xyz.GetNodeXYZ(jk.Item2);
                                        double[] i_xyz = VD.mesh.xyz.GetNodeXYZ(jk.Item1);

                                        List<(int, int)> iiK = new List<(int, int)>(2) { (ij.Item1, 1), (ij.Item2, 1) };

                                        for (int k = 0; k < 2; k++)
                                        {
                                            // Parameter reb is used for the first end and 1 + red
                                            // for the second; for example, red = -0.25 gives 0.75.
                                            double[] interpol_xyz = Functions.LinearInterpolation(i_xyz, j_xyz, k == 0 ? reb : (1 + red));
                                            if (!GH.ContainsKey(iiK[k]))
                                                GH.Add(iiK[k], (j, interpol_xyz[0], interpol_xyz[1], interpol_xyz[2]));
                                        }

                                        if (skip > 0)
                                            br.ReadBytes(skip);
                                    }
                                }

                                if (headerForRw[8] > 0)
                                {
                                    bw.Seek(headerForRw[7], SeekOrigin.Begin);

                                    // Second table: offset header[7], count header[8], size
                                    // header[9]. The read fields are 2 ints and 12 doubles, 104
                                    // bytes, and the first two points are stored directly without
                                    // interpolation.
                                    int bytes = 104;
                                    int skip = (headerForRw[9] - bytes);
                                    if (skip < 0) throw new Exception("Wrong number of reading and wrote bytes in GINX file " + 15.ToString() + "!");

                                    for (int i = 0; i < headerForRw[8]; i++)
                                    {
                                        int enx = br.ReadInt32();     // I6 : NEL
                                        int j = br.ReadInt32();     // I6 : NA
                                        double[] org1 = new double[3];
                                        double[] org2 = new double[3];
                                        double[] org3 = new double[3];
                                        double[] org4 = new double[3];
                                        Functions.Read(br, org1);       // 3E12.5 : ORGX1,ORGY1,ORGZ1
                                        Functions.Read(br, org2);       // 3E12.5 : ORGX2,ORGY2,ORGZ2
                                        Functions.Read(br, org3);       // 3E12.5 : ORGX3,ORGY3,ORGZ3
                                        Functions.Read(br, org4);       // 3E12.5 : ORGX4,ORGY4,ORGZ4

                                        (int, int) ij = VD.mesh.GetElem1dNodes(enx);
                                        List<(int, int)> iiK = new List<(int, int)>(2) { (ij.Item1, 2), (ij.Item2, 2) };

                                        if (!GH.ContainsKey(iiK[0]))
                                            GH.Add(iiK[0], (j, org1[0], org1[1], org1[2]));
                                        if (!GH.ContainsKey(iiK[1]))
                                            GH.Add(iiK[1], (j, org2[0], org2[1], org2[2]));

                                        if (skip > 0)
                                            br.ReadBytes(skip);
                                    }
                                }

                                // Flattened to (NEL1, NEL2, NAL, RE3, RE4, RE5) rows in the layout
                                // of the interpolation table.
                                List<(int, int, int, double, double, double)> lgh
                                    = GH.Select(x => (x.Key.Item1, x.Key.Item2, x.Value.Item1, x.Value.Item2, x.Value.Item3, x.Value.Item4)).ToList();

                                // Rows whose (NEL1, NEL2) already exist in the interpolation table
                                // are not appended again.
                                if (headerForRw[16] > 0 && headerForRw[17] == 36)
                                {
                                    // The existing table is scanned only when its record size is
                                    // 36. Each row's first two ints form the key, and the
                                    // remaining 28 bytes are skipped.
                                    bw.Seek(headerForRw[15], SeekOrigin.Begin);
                                    HashSet<(int, int)> existing = new HashSet<(int, int)>();
                                    for (int i = 0; i < headerForRw[16]; i++)
                                    {
                                        existing.Add((br.ReadInt32(), br.ReadInt32()));
                                        br.ReadBytes(28);
                                    }
                                    lgh.RemoveAll(x => existing.Contains((x.Item1, x.Item2)));
                                }

                                // New rows relocate the table: the old rows are read and written
                                // again together with the new ones as one block at end of file,
                                // with header[15] pointing there. The old copy stays where it was.
                                // For example, 3 old and 2 new rows give count 5 and 180 bytes.
                                if (lgh.Count > 0)
                                {
                                    byte[] bbb = null;
                                    if (headerForRw[16] > 0)
                                    {
                                        // An existing table with another record size cannot be
                                        // merged and is rejected.
                                        if (headerForRw[17] != 36)
                                            throw new Exception($"Unsupported GINX GX_TYP1_TAB size {headerForRw[17]} bytes.");

                                        bw.Seek(headerForRw[15], SeekOrigin.Begin);
                                        bbb = br.ReadBytes(headerForRw[16] * headerForRw[17]);
                                    }

                                    bw.Seek(0, SeekOrigin.End);

                                    headerForRw[15] = (int)fs.Position;
                                    headerForRw[17] = 36;
                                    headerForRw[16] += lgh.Count;
                                    if (bbb != null)
                                        bw.Write(bbb);
                                    // Each row is 3 ints and 3 doubles, 36 bytes, matching
                                    // header[17].
                                    for (int i = 0; i < lgh.Count; i++)
                                    {
                                        bw.Write(lgh[i].Item1);      // NEL1
                                        bw.Write(lgh[i].Item2);      // NEL2
                                        bw.Write(lgh[i].Item3);      // NAL
                                        bw.Write(lgh[i].Item4);      // RE3
                                        bw.Write(lgh[i].Item5);      // RE4
                                        bw.Write(lgh[i].Item6);      // RE5
                                    }
                                }

                                // Tendons are appended at end of file, with their offset in
                                // header[2]. The number of tendon lists comes first, then each
                                // list's count followed by its values.
                                if (VD.members.tendons?.Count > 0)
                                {
                                    bw.Seek(0, SeekOrigin.End);
                                    headerForRw[2] = (int)fs.Position;
                                    bw.Write(VD.members.tendons.Count);
                                    foreach (var list in VD.members.tendons)
                                    {
                                        bw.Write(list.Count);
                                        Functions.Write(bw, list, 0);
                                    }
                                }

                                // Member-node constraints follow at end of file, with their offset
                                // in header[19]: their count, then the first two node numbers of
                                // each.
                                if (ligac.Count > 0)
                                {
                                    bw.Seek(0, SeekOrigin.End);
                                    headerForRw[19] = (int)fs.Position;
                                    bw.Write(ligac.Count);
                                    foreach (NodalConstraint nc in ligac)
                                    {
                                        bw.Write(nc.nodes[0]);
                                        bw.Write(nc.nodes[1]);
                                    }

                                }

                                // Rewrites the header so the changed offsets and counts point at
                                // the appended sections.
                                bw.Seek(0, SeekOrigin.Begin);
                                Functions.Write(bw, headerForRw);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Writes each range as two ints and one sbyte (9 bytes), sorted by start and then end, and
        /// stores the range count in header[header_position]. With null or empty input nothing is
        /// written and the header entry is left as it was.
        /// </summary>
        internal static void WriteRanges(System.IO.BinaryWriter bw, System.Collections.Generic.List<(int Item1, int Item2, sbyte Item3)> list_data, int[] header, int header_position)
        {
            if (list_data != null && list_data.Count > 0)
            {
                foreach (var item in list_data.OrderBy((x) => x.Item1).ThenBy((x) => x.Item2))
                {
                    bw.Write(item.Item1);
                    bw.Write(item.Item2);
                    bw.Write(item.Item3);
                }
                header[header_position] = list_data.Count();
            }
        }

        /// <summary>
        /// Compresses a list of ascending integers into (start, end, flag) ranges appended to
        /// list_data, with end 0 for a single value and ibitnul as every flag. For example, [3, 4,
        /// 5, 8] gives (3, 5) and (8, 0), and [3, 5] gives (3, 0) and (5, 0). A null or empty list
        /// adds nothing.
        /// </summary>
        internal static void AddRanges(List<(int, int, sbyte)> list_data, List<int> list, sbyte ibitnul)
        {
            if (list != null)
            {
                bool blnUloz = false;
                // All three start at zero, which n4 and n2 use as the not-set value.
                int n4 = 0, n2 = 0, ndal;
                ndal = n2;
                n2 = n4;
                n4 = n2;
                var n = list.Count;
                for (int i = 0; i < n; i++)
                {
                    ndal = list[i];
                    // With no start set, the current value opens a run.
                    if (n4 == 0)
                    {
                        n4 = ndal;
                    }
                    else
                    {
                        // Second value of a run: it extends the run only when it equals start + 1;
                        // otherwise the single-value range is closed.
                        if (n2 == 0)
                        {
                            if (n4 + 1 == ndal)
                            {
                                n2 = ndal;
                            }
                            else
                            {
                                blnUloz = true;
                            }
                        }
                        else
                        {
                            // Later values must raise the end by exactly one; any gap or decrease
                            // closes the run.
                            if (n2 + 1 == ndal)
                            {
                                n2 = ndal;
                            }
                            else
                            {
                                blnUloz = true;
                            }
                        }
                    }
                    // The closed range is stored, and the value that broke the run becomes the
                    // start of the next one.
                    if (blnUloz)
                    {
                        list_data.Add((n4, n2, ibitnul));
                        n2 = 0;
                        n4 = ndal;
                        blnUloz = false;
                    }
                }
                //poslední
                if (n > 0)
                {
                    // After the loop, the last open run is stored whenever the list is not empty.
                    list_data.Add((n4, n2, ibitnul));
                    n2 = 0;
                    n4 = ndal;   //pro pripad, kdy budu chtit prakticky stejny zapis i pro dalsi skupiny
                }
            }
        }

    }
}
