/*
 * Prepares the auxiliary input files a solver task needs in its working folder. Some methods queue
 * text files into the shared Files collection (the EE pair and the PROBAT list). Others work on
 * disk directly: they copy or deform the mesh XYZ file from a dependency analysis, copy
 * transformation matrix files, and build a binary FBI file that carries forward earlier analysis
 * numbers. CreateEeArguments gives the same values as CreateEeFile, but as command-line options.
 * Files must be set before the instance methods that call Files.AddFile run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SolverMc;
using AnalysesInfo = SolverMc.AnalysesInfo;
using AnInfo = SolverMc.AnalysesInfo.AnInfo;
using TaskInfo = SolverM.MinorTask.TaskInfo;

namespace SolverM
{
    [Serializable]
    public partial class Input
    {
        /// <summary>
        /// Collection that CreateEeFile and CreateProBatFile add their files to; it is not created
        /// here, so it must be assigned beforehand.
        /// </summary>
        public FilesMy Files;

        /// <summary>
        /// Joins the numbers with ", " between them, so [3, 7, 9] gives "3, 7, 9", and an empty
        /// list gives an empty string.
        /// </summary>
        private string ConvertToString(List<int> list)
        {
            string txt = string.Empty;
            int count = list.Count;
            for (int i = 0; i < count; i++)
            {
                if (i > 0)
                {
                    // Add the comma and space before each number after the first.
                    txt += ", " + list[i].ToString();
                }
                else
                {
                    // Add only the number for the first element.
                    txt += list[i].ToString();
                }
            }
            return txt;
        }

        /// <summary>
        /// Queues the same six lines twice: once with a null encoding, and once under the "_16"
        /// suffix as UTF-16 little-endian without a byte order mark.
        /// </summary>
        public void CreateEeFile(TaskInfo taskInfo)
        {
            List<string> txts = new List<string>();
            txts.Add(taskInfo.GetSystemProString() + Environment.NewLine);
            txts.Add(taskInfo.name + Environment.NewLine);
            txts.Add(taskInfo.WorkingFolder + Environment.NewLine);
            txts.Add(taskInfo.ProgramFolder + Environment.NewLine);
            txts.Add(taskInfo.GetDialogSet().ToString() + Environment.NewLine);
            // This final 0 matches the "-solved 0" option that CreateEeArguments emits.
            txts.Add(0.ToString() + Environment.NewLine);
            Files.AddFile(new FilesMy.File($"{taskInfo.name}.EE$", txts, (Encoding)null));
            Files.AddFile(new FilesMy.File($"{taskInfo.name}.EE$_16", txts, new UnicodeEncoding(false, false)));
        }

        public void ChangeXyzFile(ref VelkaData VD, string sourceRootWorkingFolder, string destWorkingFolder, string name, List<VelkaData.Dependency> dep, bool changeAlsoData = true)
        {
            // Uses the last Mesh dependency; with no Mesh dependency, or if its analysis info
            // fails to load, the method does nothing.
            int id = dep.FindLastIndex(x => x.typ == VelkaData.Dependency.type.Mesh);
            if (id > -1)
            {
                //modify XYZ
                if (AnInfo.TryLoadAnInfo(sourceRootWorkingFolder, SolverMc.AnalysesInfo.e_type.Analysis,
                    name, dep[id].analysisId.Select(x => new int?(x.Item1)).ToList(), out List<AnInfo> meshAn, false))
                {
                    // Only the first loaded analysis decides the case: a geometrically nonlinear
                    // third-order result writes deformed coordinates, and anything else copies the
                    // XYZ file unchanged from that analysis folder.
                    if (meshAn[0].IsGeomNonlinear(VD.globalStructureSettings.nDigitsFormat) && meshAn[0].IsThirdOrder(VD.globalStructureSettings.nDigitsFormat))
                    {
                        // A deformed mesh must come from exactly one analysis, so more than one id
                        // on the dependency throws.
                        if (dep[id].analysisId.Count > 1)
                        {
                            throw new Exception("Cannot take mesh from multiple calculations other then linear!");
                        }
                        double[,] D = FemBase.ReadDeformation(sourceRootWorkingFolder, name,
                            dep[id].analysisId, meshAn.Select(x => x.femBaseType).ToList(), null, true, 0, 3, false);
                        string pathOut = Path.Combine(destWorkingFolder, name + ".XYZ");
                        // When true, the in-memory coordinates of VD are changed before writing,
                        // so later users of VD see the deformed mesh. When false, VD.mesh.xyz is
                        // not touched here and only the written file carries the deformation.
                        if (changeAlsoData)
                        {
                            VD.mesh.xyz.ModifyXyz(D);
                            VD.mesh.xyz.WriteToFile(pathOut);
                        }
                        else
                        {
                            VD.mesh.xyz.WriteToFileModifiedXyz(pathOut, D);
                        }
                    }
                    else
                    {
                        Mlink.CopyFiles(new List<string> { "XYZ" }, string.Empty, name, meshAn[0].folder, destWorkingFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Copies transformation matrix files into the task working folder, one per
        /// InputTr/OutputTr pair. The source is the first Mesh dependency analysis if there is one,
        /// otherwise the TransMatrices info; it throws if the two name lists differ in length or
        /// the info cannot be loaded.
        /// </summary>
        public static void XTRANS(VelkaData.AnalysisTask t, TaskInfo ti, string nDigitsFormat)
        {
            int id = t.analysis.dependency.FindIndex(x => x.typ == VelkaData.Dependency.type.Mesh);
            List<AnInfo> forceAn = null;
            bool r = false;
            if (SolverMc.Manager.Files.Nexx.OutputTr.Count != SolverMc.Manager.Files.Nexx.InputTr.Count) throw new Exception("Wrong list of transformation matrices!");
            if (id > -1)
            {
                r = AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, t.analysis.dependency[id].GetAnInfoType(),
                ti.name, new List<int?>{ t.analysis.dependency[id].analysisId.First().Item1 }, out forceAn, false);
            }
            else
            {
                r = AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, SolverMc.AnalysesInfo.e_type.TransMatrices, ti.name, null, out forceAn, false);
            }
            if(!r) throw new Exception("Unable to create Transformation matrices!");
            for (int i = 0; i < SolverMc.Manager.Files.Nexx.OutputTr.Count; i++)
            {
                string pathSource;
                string path = ti.name + "." + SolverMc.Manager.Files.Nexx.InputTr[i];
                // With a Mesh dependency whose analysis is nonlinear or has femBaseType 11, the
                // source name uses the output extension plus the dependency's first analysis id.
                // For example, name "A", output "X", id 5 and format "000" give "A.X005";
                // otherwise the source name equals the destination name.
                if (id > -1 && (!forceAn[0].IsLinear(nDigitsFormat) || forceAn[0].femBaseType == 11))
                {//if DynAnalyse then stress file has last part only for step 1
                    pathSource = ti.name + "." + SolverMc.Manager.Files.Nexx.OutputTr[i] + t.analysis.dependency[id].analysisId.First().Item1.ToString(nDigitsFormat);
                }
                else
                {
                    pathSource = path;
                }
                pathSource = Path.Combine(forceAn[0].folder, pathSource);
                string pathDest = Path.Combine(ti.WorkingFolder, path);
                if (File.Exists(pathSource))
                {
                    Mlink.CopyFile(pathSource, pathDest);
                }
                // Copies the same source a second time under the current analysis id suffix, so
                // both the plain and the suffixed names exist; missing sources are skipped
                // silently.
                path = path + t.analysis.id.ToString(nDigitsFormat);
                pathDest = Path.Combine(ti.WorkingFolder, path);
                if (File.Exists(pathSource))
                {
                    Mlink.CopyFile(pathSource, pathDest);
                }
                // The BEC and INTN files do not depend on the matrix index, so they are copied
                // only on the first pass and only if present.
                if (i == 0)
                {
                    pathSource = Path.Combine(forceAn[0].folder, ti.name + ".BEC");
                    pathDest = Path.Combine(ti.WorkingFolder, ti.name + ".BEC");
                    if (File.Exists(pathSource))
                    {
                        Mlink.CopyFile(pathSource, pathDest);
                    }
                    pathSource = Path.Combine(forceAn[0].folder, ti.name + ".INTN");
                    pathDest = Path.Combine(ti.WorkingFolder, ti.name + ".INTN");
                    if (File.Exists(pathSource))
                    {
                        Mlink.CopyFile(pathSource, pathDest);
                    }
                }
            }
        }

        /// <summary>
        /// Each option starts with a space, so the result has a leading space. The work and program
        /// folders are quoted so paths containing spaces stay one argument.
        /// </summary>
        public static string CreateEeArguments(TaskInfo taskInfo)
        {
            string addArg = "";
            addArg += $@" -system {taskInfo.GetSystemProString()}";
            addArg += $@" -name {taskInfo.name}";
            addArg += $" -work_dir \"{taskInfo.WorkingFolder}\"";
            addArg += $" -prg_dir \"{taskInfo.ProgramFolder}\"";
            addArg += $@" -no_dlg {taskInfo.GetDialogSet()}";
            addArg += $@" -solved {0}";
            addArg += $@" -expect_calculation_state ON";
            return addArg;
        }

        public void CreateProBatFile(VelkaData VD, List<VelkaData.Task> task, TaskInfo taskInfo)
        {
            List<string> txts = new List<string>();
            // Nothing is written unless the merge type is Probat.
            if (taskInfo.analysisMergeType == TaskInfo.e_merge_type.Probat)
            {
                // Format: the task count on the first line, then each analysis id, unformatted,
                // one per line. Every task must be an AnalysisTask or the cast throws, and at
                // least one task is needed because task[0] names the file.
                txts.Add(task.Count.ToString() + Environment.NewLine);
                for (int i = 0; i < task.Count; i++)
                {
                    VelkaData.AnalysisTask t = (VelkaData.AnalysisTask)(object)task[i];
                    txts.Add(t.analysis.id.ToString() + Environment.NewLine);
                }
                VelkaData.AnalysisTask t1 = (VelkaData.AnalysisTask)(object)task[0];
                Files.AddFile(new FilesMy.File($"{taskInfo.name}.PROBAT{t1.analysis.id.ToString(taskInfo.nDigitsFormat)}", txts, (Encoding)null));
            }
        }

        public void CreateFbiFile(VelkaData VD, List<VelkaData.Task> task, TaskInfo taskInfo, bool neprHack = false)
        {
            // Only the first task is examined; if it is not an AnalysisTask, no file is written.
            VelkaData.AnalysisTask t = (object)task[0] as VelkaData.AnalysisTask;
            if (t != null)
            {
                // Needs an All-type dependency; without one, nothing is written.
                int id = t.analysis.dependency.FindLastIndex(x => x.typ == VelkaData.Dependency.type.All);
                if (id > -1)
                {
                    string path = Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".FBI");
                    List<int> anNumsPrevious = new List<int>();
                    // The unsuffixed FBI file, if present, supplies the analysis numbers
                    // accumulated so far.
                    if (File.Exists(path))
                    {
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (BinaryReader br = new BinaryReader(fs))
                        {
                            long length = fs.Length;
                            br.BaseStream.Seek(0, SeekOrigin.Begin);
                            long[] blok0c = new long[64];
                            Functions.Read(br, blok0c);
                            // The header is 64 longs; it is accepted only if entry 0 is 1, entry 1
                            // is at least 64, and entry 5 holds a positive offset. At that offset
                            // an int count is followed by that many ints; otherwise the previous
                            // list stays empty.
                            if (blok0c[0] == 1 && blok0c[1] >= 64 && blok0c[5] > 0)
                            {
                                br.BaseStream.Seek(blok0c[5], SeekOrigin.Begin);
                                int cnt = br.ReadInt32();
                                if (cnt > 0)
                                {
                                    int[] inputData = new int[cnt];
                                    Functions.Read(br, inputData);
                                    anNumsPrevious = inputData.ToList();
                                }
                            }
                            br.Close();
                            fs.Close();
                        }
                    }
                    // For example, a previous list [2, 3] and a dependency analysis 4 give [2, 3,
                    // 4].
                    anNumsPrevious.Add(t.analysis.dependency[id].analysisId[0].Item1);

                    using (FileStream fs = new FileStream(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".FBI" + t.analysis.id.ToString(taskInfo.nDigitsFormat)), FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        long length = fs.Length;
                        bw.BaseStream.Seek(0, SeekOrigin.Begin);
                        long[] blok0c = new long[64];
                        blok0c[0] = 1;
                        blok0c[1] = 64;
                        // The header is first written with entry 5 still 0, only to reserve its
                        // space. The stream position after it becomes the real offset of the list.
                        Functions.Write(bw, blok0c);
                        long offset = bw.BaseStream.Position;
                        blok0c[5] = offset;
                        bw.Write(anNumsPrevious.Count);
                        Functions.Write(bw, anNumsPrevious, 0);
                        // Rewrites the header so entry 5 points at the list. Without this step
                        // entry 5 stays 0, and the reader above would ignore the list.
                        bw.BaseStream.Seek(0, SeekOrigin.Begin);
                        Functions.Write(bw, blok0c);
                        bw.Close();
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the GIRDB file through its helper, then writes a one-line GIRD file at once. It
        /// uses its own FilesMy rooted at the working folder, independent of the instance Files,
        /// which is why the method can be static.
        /// </summary>
        public static void CreateGirdFile(TaskInfo taskInfo)
        {
            GIRDBfile.CreateGirdbFile(null, taskInfo, null);
            var VD1 = new FilesMy(taskInfo.WorkingFolder);
            string txt;
            txt = "AUTO  1 1 1 1 5" + Environment.NewLine;
            VD1.AddFile(new FilesMy.File($"{taskInfo.name}.GIRD", txt, (Encoding)null));
            VD1.WriteAllFiles(true);
        }
    }
}
