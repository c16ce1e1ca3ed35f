/*
 * Writes and reads small per-task info files under RootWorkingFolder/Info and manages each task's
 * error log. For every task of a MinorTask, Write picks an info file name by task type and writes
 * a first line "1", the task folder relative to the root and any type-specific extras. It also
 * starts a fresh _ERR log with a header, and for a section derived from another one it drops a
 * reference file in that original section's SeRe folder. Read reloads the info records in task
 * order, and PostCalc uses them with per-task success flags to move or delete each _ERR log. The
 * two static lock objects serialise writes that can hit the same path from several threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace SolverM
{
    public class AnalysesInfo
    {
        /// <summary>
        /// Monitor object that Write holds around the info and _ERR writes of curve-fitting tasks;
        /// being public and static, it is one object for the whole process.
        /// </summary>
        public static object zamek = new object();
        /// <summary>
        /// Guards the creation of a section's SeRe folder and the reference file Write puts into
        /// it.
        /// </summary>
        public static object zamek_section_reference = new object();


        /// <summary>
        /// Maps a task to the info category used to name its files. Mesh and cutting-pattern tasks
        /// share the Mesh category, and a minimum-curvature task maps to GeotechnicSurfaces. A
        /// CleanTask yields Analysis but returns false. Any other task type throws, with the task
        /// serialised to JSON in the message.
        /// </summary>
        public static bool TryGetAnInfoType(VelkaData.Task task, out SolverMc.AnalysesInfo.e_type AnInfoType)
        {
            bool isOk = false;
            if (task is VelkaData.MeshTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.Mesh; isOk = true; }
            else if (task is VelkaData.CuttingPatternTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.Mesh; isOk = true; }
            else if (task is VelkaData.AnalysisTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.Analysis; isOk = true; }
            else if (task is VelkaData.SectionTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.Section; isOk = true; }
            else if (task is VelkaData.DiscontinuityTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.Discontinuity; isOk = true; }
            else if (task is VelkaData.TransMatricesTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.TransMatrices; isOk = true; }
            else if (task is VelkaData.NodalConstraintsTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.NodalConstraints; isOk = true; }
            else if (task is VelkaData.CurveFittingTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.CurveFitting; isOk = true; }
            else if (task is VelkaData.MinCurvatureTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.GeotechnicSurfaces; isOk = true; }
            else if (task is VelkaData.CleanTask) { AnInfoType = SolverMc.AnalysesInfo.e_type.Analysis; }
            else throw new Exception("Unknown task type: " + Newtonsoft.Json.JsonConvert.SerializeObject(task, Newtonsoft.Json.Formatting.None));

            return isOk;
        }

        /// <summary>
        /// Writes the version file in the Info folder, creating the folder first if needed. The
        /// three lines are a database format number, a fixed numeric stamp and the assembly file
        /// version, stored as UTF-16 and replacing any earlier file.
        /// </summary>
        public static void WriteVersion(string name, string RootWorkingFolder)
        {
            string infoDir = Path.Combine(RootWorkingFolder, "Info");
            if (!Directory.Exists(infoDir)) { Directory.CreateDirectory(infoDir); }

            string Version_file_name = SolverMc.AnalysesInfo.GetVersionInfoFileName(name);
            string dllVersion = SolverMc.Functions.GetAssemblyFileVersion();

            const string version_database = "1";

            string version_file = version_database + Environment.NewLine
                + 20231018.ToString() + Environment.NewLine
                + dllVersion + Environment.NewLine
                ;

            // The text always has content, so only a blank name from GetVersionInfoFileName skips
            // the write.
            if (!String.IsNullOrWhiteSpace(version_file) && !String.IsNullOrWhiteSpace(Version_file_name))
            {
                SolverMc.Functions.WriteAllText(Path.Combine(infoDir, Version_file_name), version_file, Encoding.Unicode, 256, FileMode.Create, FileShare.None);
            }
        }

        /// <summary>
        /// Creates the info file and a fresh error log for each task of t and throws on an unknown
        /// task type. errorFile gets one log path per task that produced text, in task order; a
        /// CleanTask adds none, so the list can be shorter than t.task.
        /// </summary>
        public static void Write(string name, string RootWorkingFolder, string WorkingFolder, MinorTask t, out List<string> errorFile)
        {
            errorFile = new List<string>(t.task.Count);
            string infoDir = Path.Combine(RootWorkingFolder, "Info");
            if (!Directory.Exists(infoDir)) { Directory.CreateDirectory(infoDir); }

            (int id, int section_org_id, int? section2_org_id)? section_id = null;
            string ff_folder = string.Empty;

            // prepare analyses info files
            for (int it = 0; it < t.task.Count; it++)
            {
                string text = string.Empty;
                // Declared for each task, so only a curve-fitting task takes the lock and the
                // shared log path.
                string sub_name_store = string.Empty;
                string AnalysisInfoFile = string.Empty;
                switch (t.task[it])
                {
                    case VelkaData.AnalysisTask tas:
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetAnalysisInfoFileName(name, tas.analysis.id);
                        // Strips the root prefix to get a relative folder: root C:\Work and
                        // working folder C:\Work\A12 give A12. If the prefix isn't in the path,
                        // the full path is kept. Every case below repeats this step.
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        // Analysis info lines: format marker, relative folder, FEM base type and
                        // analysis tag.
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine
                             + tas.GetFemBaseType().ToString() + Environment.NewLine
                             + tas.analysis.tag + Environment.NewLine
                                ;
                        break;
                    case VelkaData.MeshTask _:
                    case VelkaData.CuttingPatternTask _:
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetMeshInfoFileName(name);
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine;
                        break;
                    case VelkaData.SectionTask se:
                        // Only sections derived from another section get reference entries. The
                        // tuple holds this section's id, the original id and the optional second
                        // original id.
                        if (se.sectionGeometry.id_org != null)
                        {
                            section_id = (se.sectionGeometry.id, (int)se.sectionGeometry.id_org, se.sectionGeometry.section2?.Item1);
                        }
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetSectionInfoFileName(name, se.sectionGeometry.id);
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine
                             + se.sectionGeometry.id.ToString() + Environment.NewLine;
                        string section_info_str = se.sectionGeometry.AnInfoString();
                        // A section without description text is marked DefinedInInput, so the
                        // fourth line is never blank.
                        if (string.IsNullOrWhiteSpace(section_info_str))
                        { text += "DefinedInInput" + Environment.NewLine; }
                        else text += section_info_str + Environment.NewLine;

                        break;
                    case VelkaData.DiscontinuityTask di:
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetDiscontinuityInfoFileName(name, di.discontinuity.id);
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine;
                        break;
                    case VelkaData.TransMatricesTask _:
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetTransMatricesInfoFileName(name);
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine;
                        break;
                    case VelkaData.NodalConstraintsTask ncons:
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetNodalConstraintInfoFileName(name, ncons.nodal_constraint.id);
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine;
                        break;
                    case VelkaData.CurveFittingTask cf:
                        sub_name_store = cf.fittingFunction.GetFileName(name);
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetCurveFittingInfoFileName(name);
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine;
                        break;
                    case VelkaData.MinCurvatureTask m:
                        AnalysisInfoFile = SolverMc.AnalysesInfo.GetGeotechnicSurfacesInfoFileName(name, m.model.id);
                        ff_folder = WorkingFolder.Replace(RootWorkingFolder + Path.DirectorySeparatorChar, "");
                        text = "1" + Environment.NewLine
                             + ff_folder + Environment.NewLine;
                        break;
                    // Text and file name stay empty, so no info file or log is written for a clean
                    // task.
                    case VelkaData.CleanTask _:
                        break;
                    default:
                        throw new Exception("Unexpected type " + Newtonsoft.Json.JsonConvert.SerializeObject(t.task[it], Newtonsoft.Json.Formatting.None) + " in AnalysesInfo.Write().");
                }

                // Every case except CleanTask sets both values, so this skips only clean tasks.
                if (!String.IsNullOrWhiteSpace(text) && !String.IsNullOrWhiteSpace(AnalysisInfoFile))
                {
                    // The flag records whether the monitor was entered, so the finally block
                    // releases it only in that case, even when a write throws.
                    bool lockTaken = false;
                    if (!String.IsNullOrWhiteSpace(sub_name_store))
                    {
                        System.Threading.Monitor.Enter(SolverM.AnalysesInfo.zamek);
                        lockTaken = true;
                    }
                    try
                    {
                        string filePath = Path.Combine(infoDir, AnalysisInfoFile);
                        // FileMode.Create replaces an info file left from an earlier run.
                        SolverMc.Functions.WriteAllText(filePath, text, Encoding.Unicode, 256, FileMode.Create, FileShare.None);
                        string file_err = filePath + "_ERR";
                        if (!String.IsNullOrWhiteSpace(sub_name_store))
                        {
                            // A curve-fitting log goes into the task's working folder, named after
                            // the fitting function's file name, instead of beside the info file.
                            file_err = Path.Combine(RootWorkingFolder, ff_folder, sub_name_store + "_ERR");
                        }

                        errorFile.Add(file_err);
                        // Each log starts afresh with a header line naming the task; earlier
                        // content is discarded.
                        SolverMc.Functions.WriteAllText(file_err, "-------------------- " + MinorTask.TaskInfo.LogLineStart(t.task[it])
                                                + $" Log Start --------------------" + Environment.NewLine, Encoding.Unicode, 256, FileMode.Create, FileShare.None);
                    }
                    finally
                    {
                        if (lockTaken) System.Threading.Monitor.Exit(SolverM.AnalysesInfo.zamek);
                    }
                    // Copies the same info text into the SeRe folder of each original section
                    // whose own info loads. The file is named by model name and the MinorTask
                    // guid, and an existing reference file is left untouched.
                    if (section_id.HasValue)
                    {
                        List<int> sections = new List<int>(2) { section_id.Value.section_org_id };
                        if (section_id.Value.section2_org_id.HasValue)
                        {
                            sections.Add(section_id.Value.section2_org_id.Value);
                        }
                        foreach (int s in sections)
                        {
                            if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(RootWorkingFolder, SolverMc.AnalysesInfo.e_type.Section, name, s, out SolverMc.AnalysesInfo.AnInfo ani, false))
                            {
                                string sectionReferendDir = Path.Combine(RootWorkingFolder, ani.folder, "SeRe");
                                string file = Path.Combine(sectionReferendDir, name + "." + t.Task.guid.ToString());
                                if (!File.Exists(file))
                                {
                                    lock (zamek_section_reference)
                                    {
                                        if (!Directory.Exists(sectionReferendDir)) Directory.CreateDirectory(sectionReferendDir);

                                        SolverMc.Functions.WriteAllText(file, text, Encoding.Unicode, 256, FileMode.Create, FileShare.None);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the info record of each task by its category and internal id, creating the Info
        /// folder if needed, so entry i always belongs to t.task[i]. Neither try result is checked:
        /// a CleanTask is looked up as Analysis, and whatever TryLoadAnInfo leaves in ani is added,
        /// which PostCalc then tests for null.
        /// </summary>
        public static List<SolverMc.AnalysesInfo.AnInfo> Read(string name, string RootWorkingFolder, MinorTask t)
        {
            List<SolverMc.AnalysesInfo.AnInfo> a = new List<SolverMc.AnalysesInfo.AnInfo>();

            string infoDir = Path.Combine(RootWorkingFolder, "Info");
            if (!Directory.Exists(infoDir)) { Directory.CreateDirectory(infoDir); }

            // prepare analyses info files
            for (int it = 0; it < t.task.Count; it++)
            {
                TryGetAnInfoType(t.task[it], out SolverMc.AnalysesInfo.e_type typ);
                SolverMc.AnalysesInfo.AnInfo ani;
                SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(RootWorkingFolder, typ, name, t.task[it].GetInternalId(), out ani, false);
                a.Add(ani);
            }
            return a;
        }

        /// <summary>
        /// Clears each successful task's _ERR log, or in debug mode keeps its content in a _LOG
        /// file. ok needs one entry per task. An entry is set to true once its log is handled and
        /// to false after ten failed attempts. The returned text is the latest I/O error, but any
        /// later success resets it to empty.
        /// </summary>
        public static string PostCalc(string name, string RootWorkingFolder, MinorTask t, List<bool> ok, bool debug)
        {
            string err_sam = string.Empty;
            List<SolverMc.AnalysesInfo.AnInfo> alanInfo = Read(name, RootWorkingFolder, t);

            for (int i = 0; i < t.task.Count; i++)
            {

                if (ok[i] && alanInfo[i] != null)
                {
                    string filef = alanInfo[i].filePath + "_ERR";
                    // Curve-fitting debug logs get "_" plus the task guid appended, so each
                    // fitting task's log has its own name.
                    var sub_name = alanInfo[i].typ == SolverMc.AnalysesInfo.e_type.CurveFitting ? "_" + t.task[i].guid.ToString() : string.Empty;
                    if (File.Exists(filef))
                    {
                        const int tries = 10;
                        int c = 0;
                        bool b = true;
                        // Up to ten attempts, with a one-second pause after each failed one,
                        // including the last, so a log that never yields costs about ten seconds.
                        while (c < tries)
                        {
                            c++;
                            try
                            {
                                if (debug)
                                {
                                    // In debug the first log is moved to _LOG, and later ones are
                                    // appended to it, read and written as UTF-32.
                                    string fff = alanInfo[i].filePath + "_LOG" + sub_name;
                                    if (!File.Exists(fff))
                                    { File.Move(filef, fff); }
                                    else File.AppendAllText(fff, File.ReadAllText(filef, Encoding.UTF32), Encoding.UTF32);
                                }
                                // After a move the _ERR file is gone. So in debug the delete runs
                                // only if the file is still there, and outside debug it always
                                // runs.
                                if (!debug || File.Exists(filef)) File.Delete(filef);
                                b = false;
                                ok[i] = true;
                                err_sam = string.Empty;
                            }
                            catch (Exception ex)
                            {
                                if (c == tries)
                                {
                                    ok[i] = false;
                                    err_sam = "System.IO error: " + ex.Message;
                                }
                            }
                            if (!b)
                                break;
                            System.Threading.Tasks.Task.Delay(1000).Wait();
                        }
                    }
                }
            }
            return err_sam;
        }
    }
}
