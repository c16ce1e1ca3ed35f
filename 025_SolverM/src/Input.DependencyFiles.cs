/*
 * Copies into a task's working folder the files its analysis depends on, and holds three static
 * helpers that write transformation-matrix and geotechnical files. CopyDependencyFiles branches on
 * the type of the first task. An analysis task first copies every member section geometry's
 * section files into a sections subfolder, then walks its dependency list, loading the stored
 * analysis info for each and copying or generating files according to the dependency type. A
 * phased, modified section task only checks that the folder of the section it was derived from
 * exists. Missing analysis info or required files end the copy with an exception.
 */
using static SolverM.NewCommunication;
using System;
using System.IO;
using System.Linq;
using static SolverM.VelkaData;
using static SolverMc.AnalysesInfo;
using SolverMc;
using System.Collections.Generic;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class Input
    {
        /// <summary>
        /// Only tasks[0] picks the branch, so an empty list fails at this index. Analysis-info
        /// lookups all resolve folders against ti.RootWorkingFolder under ti.name, and copies land
        /// in ti.WorkingFolder.
        /// </summary>
        public void CopyDependencyFiles(List<VelkaData.Task> tasks, MinorTask.TaskInfo ti, VelkaData VD)
        {
            if (tasks[0] is DiscontinuityTask) // Custom discontinuity do not have dependencies
            {
                return;
            }

            // Section files are copied before the dependencies so that any dependency step reading
            // section data finds them in the working folder.
            if (tasks[0] is AnalysisTask at)
            {
                #region copy section have to be in copydepednecyFILES so dependency section file are copy

                // Get section analyses id's
                List<int> fem_sections_ids = VD.sections.member_sections_table.sections_geometry.Keys.ToList();

                // With no member section geometries, no sections subfolder is created.
                if (fem_sections_ids.Count > 0)
                {
                    // Make section analysis directories
                    string anSubfolder = Path.Combine(ti.WorkingFolder, SolverMc.Manager.WorkingFolders.Sections);
                    // CreateDirectory does nothing if the folder already exists, so repeated runs
                    // are harmless here.
                    Directory.CreateDirectory(anSubfolder);
                    // Copy files for each section geometry
                    foreach (int sectId in fem_sections_ids)
                    {
                        // The explicit cast throws if the stored section is not a
                        // Section_geometry.
                        Section_geometry section_geometry = (Section_geometry)VD.sections.GetMemberSectionById(sectId);

                        // Picks the id whose section analysis holds the files: with no section2,
                        // id_org is used when present, otherwise sectId. For example, sectId 12
                        // with id_org 5 and no section2 gives 5, with id_org null it gives 12, and
                        // with a section2 set it stays 12.
                        int sctId = section_geometry.section2 is null ? section_geometry.id_org ?? sectId : sectId;
                        if (AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, e_type.Section, ti.name, sctId, out AnInfo sectAn))
                        {
                            // A null new name leaves the copied files under their own names; it is
                            // replaced only for sections that have an id_org.
                            string sectionNewName = null;
                            string sectionFolderName = Path.Combine(ti.RootWorkingFolder, sectAn.folder);
                            if (section_geometry.id_org is not null)
                            {
                                // Sections derived from another one take their files from that
                                // analysis but are renamed after their own id, and a modified one
                                // reads from the modification subfolder keyed by guid_info.Item2.
                                sectionNewName = SolverMc.FemTors.CreateName(section_geometry.id);
                                if (section_geometry.modified)
                                    sectionFolderName = Path.Combine(sectionFolderName, SolverMc.Manager.WorkingFolders.SectionModification, section_geometry.guid_info.Item2.ToString());
                            }
                            Mlink.CopyFiles(SolverMc.Manager.Files.Section.Ext, string.Empty, section_geometry.CreateFemTorsName(), sectionFolderName, anSubfolder, sectionNewName);
                        }
                        else
                        {
                            // Every section geometry must have stored analysis info; one missing
                            // id stops the whole copy.
                            throw new Exception("Missing of section geometry id: " + sctId + "!");
                        }
                    }
                }
                #endregion

                // Load analysis info
                if (AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, e_type.Analysis, ti.name, at.analysis.id, out AnInfo anInfo))
                {
                    // For each dependency
                    for (int i = 0; i < at.analysis.dependency.Count; i++)
                    {
                        // Loads the info of every analysis listed for this dependency; if any
                        // lookup fails the loop reaches the exception after the switch, because
                        // only the success path hits the continue.
                        if (AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, at.analysis.dependency[i].GetAnInfoType(), ti.name, at.analysis.dependency[i].analysisId.Select(x => (int?)x.Item1).ToList(), out List<AnInfo> dependAnInfos))
                        {
                            switch (at.analysis.dependency[i].typ)
                            {
                                case Dependency.type.Imperfection: // Nothing to copy
                                    break;
                                case Dependency.type.Strain:
                                    // Without multipliers the strain is built with null member,
                                    // surface and solid coefficients and a default coefficient of
                                    // 1.
                                    if (at.analysis.dependency[i].strainMultipliers is not null)
                                        FemBase.MakeStrain(ti.RootWorkingFolder, ti.name, at.analysis.dependency[i].analysisId, dependAnInfos.Select(x => x.femBaseType).ToList(), at.analysis.id, anInfo.femBaseType, at.analysis.dependency[i].strainMultipliers.coef_members, at.analysis.dependency[i].strainMultipliers.coef_surfaces, at.analysis.dependency[i].strainMultipliers.coef_solids, (float)at.analysis.dependency[i].strainMultipliers.coef_default);
                                    else
                                        FemBase.MakeStrain(ti.RootWorkingFolder, ti.name, at.analysis.dependency[i].analysisId, dependAnInfos.Select(x => x.femBaseType).ToList(), at.analysis.id, anInfo.femBaseType, null, null, null, 1);
                                    // MakeStrain writes into the root working folder, so the
                                    // strain file, suffixed with this analysis id, is then moved
                                    // into the task's working folder.
                                    Functions.MoveFiles(SolverMc.Manager.Files.FemBase.Strain, ti.name, ti.RootWorkingFolder, ti.WorkingFolder, at.analysis.id.ToString(VD.globalStructureSettings.nDigitsFormat));
                                    break;
                                case Dependency.type.Mesh:
                                    // Path.Combine with one argument returns it unchanged; only
                                    // the first dependency analysis is used for meshes.
                                    string meshFolder0 = Path.Combine(dependAnInfos[0].folder);
                                    // Copies the mesh output files suffixed with the first
                                    // referenced analysis id.
                                    Mlink.CopyFiles(SolverMc.Manager.Files.Nexx.OutputTr, at.analysis.dependency[i].analysisId[0].analId.ToString(VD.globalStructureSettings.nDigitsFormat), ti.name, meshFolder0, ti.WorkingFolder);
                                    break;
                                case Dependency.type.GeotechnicStiffness:
                                    string baToSoilFolder = Path.Combine(dependAnInfos[0].folder);
                                    // Collects the files in the dependency folder whose extension,
                                    // without the dot, is in the soil result list.
                                    var soilFileNames = Directory.EnumerateFiles(baToSoilFolder)?.Where(file => SolverMc.Manager.Files.Soilin.Result.Contains(Path.GetExtension(file).TrimStart('.')))?.ToList() ?? new List<string>(0);
                                    // Copies only when at least one such file exists, with the
                                    // dependency number as suffix.
                                    if (soilFileNames.Count > 0)
                                        Mlink.CopyFiles(SolverMc.Manager.Files.Soilin.Result, string.Empty, ti.name, baToSoilFolder, ti.WorkingFolder, null, dependAnInfos[0].num.Value.ToString(VD.globalStructureSettings.nDigitsFormat));
                                    break;
                                case Dependency.type.ELF:
                                    string elfFolder1 = Path.Combine(dependAnInfos[0].folder);
                                    // ELF results are copied twice: once with the dependency
                                    // number as suffix and once without a suffix.
                                    Mlink.CopyFiles(SolverMc.Manager.Files.ELF.Result, dependAnInfos[0].num.Value.ToString(VD.globalStructureSettings.nDigitsFormat), ti.name, elfFolder1, ti.WorkingFolder);
                                    Mlink.CopyFiles(SolverMc.Manager.Files.ELF.Result, string.Empty, ti.name, elfFolder1, ti.WorkingFolder);

                                    // For a task named "bridge" this is "bridge.reduct", a
                                    // subfolder created in the working folder and read from the
                                    // same-named subfolder of the dependency folder.
                                    string newName = ti.name + ".reduct";
                                    string newPath = Path.Combine(ti.WorkingFolder, newName);
                                    elfFolder1 = Path.Combine(dependAnInfos[0].folder, newName);
                                    Directory.CreateDirectory(newPath);
                                    // Inside the subfolder the files are named "reduct": the AE
                                    // inputs without suffix, then the RM file with the dependency
                                    // number.
                                    Mlink.CopyFiles(SolverMc.Manager.Files.AE.Input, string.Empty, "reduct", elfFolder1, newPath);
                                    Mlink.CopyFiles(new List<string>(1) { "RM" }, dependAnInfos[0].num.Value.ToString(VD.globalStructureSettings.nDigitsFormat), "reduct", elfFolder1, newPath);
                                    break;
                                case Dependency.type.AE:
                                    string aeFolder = Path.Combine(dependAnInfos[0].folder);
                                    string aePro = aeFolder, aeName = ti.name, aeExt = ".PRO";
                                    // For task "bridge" and an analysis id formatted as "003",
                                    // this checks "bridge.PRO003" in the dependency folder.
                                    string proPath = Path.Combine(aePro, $"{aeName}{aeExt}{at.analysis.dependency[i].analysisId.First().analId.ToString(VD.globalStructureSettings.nDigitsFormat)}");
                                    if (!File.Exists(proPath))
                                    {
                                        // The missing file is reported to both logs before the
                                        // exception aborts the copy.
                                        ti.actions.EnqueueMy(new AddTextToLogErr("Missing .PRO file for analysis " + tasks[0].GetTypeAndId() + "." + Environment.NewLine));
                                        ti.actions.EnqueueMy(new AddTextToLog("WARNING -> Missing .PRO file for analysis " + tasks[0].GetTypeAndId() + "." + Environment.NewLine));
                                        throw new Exception("WARNING -> Missing .PRO file for analysis " + tasks[0].GetTypeAndId() + ".");
                                    }

                                    // When the EIGEN line exists but lacks REDUCT, the break
                                    // leaves this dependency with nothing copied.
                                    if (Functions.TryGetProLine(proPath, "EIGEN", out string eigen))
                                    {
                                        if (!eigen.Contains("REDUCT"))
                                            break;

                                        // Copies the PRO and IR files, suffixed with the
                                        // dependency number, into the working folder.
                                        Mlink.CopyFiles(new List<string>(1) { "PRO", "IR" }, dependAnInfos[0].num.Value.ToString(VD.globalStructureSettings.nDigitsFormat), ti.name, aeFolder, ti.WorkingFolder);

                                        string destGanerateFiles = Path.Combine(ti.WorkingFolder, ti.name + ".reduct");
                                        Directory.CreateDirectory(destGanerateFiles);

                                        // The RC file goes into the "<name>.reduct" subfolder
                                        // under the name "reduct".
                                        Mlink.CopyFiles(new List<string>(1) { "RC" }, dependAnInfos[0].num.Value.ToString(VD.globalStructureSettings.nDigitsFormat), ti.name, aeFolder, destGanerateFiles, "reduct");

                                        // The numeric part of the DCOMB line names a combination
                                        // that becomes a new ELF dependency.
                                        if (Functions.TryGetProLine(proPath, "DCOMB", out string dcomb))
                                        {
                                            if (Functions.TryGetProValueIntegerNumericPart(dcomb, out string digCombinationString))
                                            {
                                                if (int.TryParse(digCombinationString, out int combNum))
                                                {
                                                    // The loop condition re-reads dependency.Count, so
                                                    // this appended ELF dependency is processed later in
                                                    // this same loop. If DCOMB is missing or not an
                                                    // integer, nothing is added.
                                                    at.analysis.dependency.Add(new Dependency(combNum, Dependency.type.ELF, 1));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without an EIGEN line the AE inputs come from the
                                        // dependency's own "<name>.reduct" subfolder, copied once
                                        // with the dependency number as suffix and once without.
                                        string newName1 = ti.name + ".reduct";
                                        string newPath1 = Path.Combine(ti.WorkingFolder, newName1);
                                        aeFolder = Path.Combine(dependAnInfos[0].folder, newName1);
                                        Directory.CreateDirectory(newPath1);
                                        Mlink.CopyFiles(SolverMc.Manager.Files.AE.Input, dependAnInfos[0].num.Value.ToString(VD.globalStructureSettings.nDigitsFormat), "reduct", aeFolder, newPath1);
                                        Mlink.CopyFiles(SolverMc.Manager.Files.AE.Input, string.Empty, "reduct", aeFolder, newPath1);
                                    }
                                    break;
                                default:
                                    // Handles every remaining dependency type, once per referenced
                                    // analysis.
                                    for (int j = 0; j < dependAnInfos.Count; j++)
                                    {
                                        var dependAnInfo = dependAnInfos[j];
                                        string dependencyFolder = Path.Combine(dependAnInfo.folder);
                                        // For Foundation dependencies the LX files of all
                                        // referenced analyses are combined only once, on the first
                                        // pass, into a file ending ".LXNF" plus this analysis id.
                                        if (j == 0 && at.analysis.dependency[i].typ == Dependency.type.Foundation)
                                        {
                                            FileLX.TryCombinateLxAndWriteResultLx(ti.WorkingFolder, ti.name, at.analysis.dependency[i].analysisId, dependAnInfos.Select(x => Path.Combine(x.folder)).ToList(), dependAnInfos.Select(x => x.femBaseType).ToList(), ti, Files, ".LXNF" + at.analysis.id.ToString(VD.globalStructureSettings.nDigitsFormat), null, true);
                                        }
                                        //copy fbi if exists
                                        if (at.analysis.dependency[i].typ == Dependency.type.Foundation)
                                        {
                                            // The numbered FBI file of the dependency is copied to
                                            // an unnumbered "<name>.FBI" in the working folder.
                                            string fbi = ti.name + ".FBI" + dependAnInfo.num.Value.ToString(VD.globalStructureSettings.nDigitsFormat);
                                            if (File.Exists(Path.Combine(dependencyFolder, fbi)))
                                                Mlink.CopyFile(Path.Combine(dependencyFolder, fbi), Path.Combine(ti.WorkingFolder, ti.name + ".FBI"));

                                        }
                                        //copy pxds if exists
                                        if (at.analysis.dependency[i].typ == Dependency.type.Foundation && VD.sections.member_sections_table.sections_geometry.Count > 0)
                                        {
                                            // The unnumbered PXDS is copied under the numbered
                                            // name, and only when the dependency folder has no
                                            // numbered PXDS and member sections exist.
                                            string pxds = ti.name + ".PXDS";
                                            string pxdsNumber = ti.name + ".PXDS" + dependAnInfo.num.Value.ToString(VD.globalStructureSettings.nDigitsFormat);
                                            if (!File.Exists(Path.Combine(dependencyFolder, pxdsNumber)) && File.Exists(Path.Combine(dependencyFolder, pxds)))
                                                Mlink.CopyFile(Path.Combine(dependencyFolder, pxds), Path.Combine(ti.WorkingFolder, pxdsNumber));
                                        }

                                        //Copy nexx
                                        if (dependAnInfos.Count == 1)
                                        {
                                            Mlink.CopyFiles(SolverMc.Manager.Files.Dependency.Ext, dependAnInfo.num.Value.ToString(VD.globalStructureSettings.nDigitsFormat),
                                                ti.name, dependencyFolder, ti.WorkingFolder);

                                            // The output files are copied first under their plain
                                            // names.
                                            Mlink.CopyFiles(SolverMc.Manager.Files.Nepr.Output, string.Empty, ti.name, dependencyFolder, ti.WorkingFolder);    //copy forces from output
                                            for (int nfo = 0; nfo < SolverMc.Manager.Files.Nepr.Output.Count; nfo++)     //copy forces with load case as files extensions
                                            {
                                                // Each output is copied a second time with the
                                                // dependency number appended, for example "bridge.X"
                                                // to "bridge.X007", skipped when the destination
                                                // already exists.
                                                string nforc = '.' + SolverMc.Manager.Files.Nepr.Output[nfo];
                                                string snforc = Path.Combine(dependencyFolder, ti.name + nforc);
                                                string rnforc = Path.Combine(ti.WorkingFolder, ti.name + nforc + dependAnInfo.num.Value.ToString(VD.globalStructureSettings.nDigitsFormat));
                                                if (File.Exists(snforc) && !File.Exists(rnforc))
                                                    Mlink.CopyFile(snforc, rnforc);
                                            }

                                            // SetExt sets the dependency's ext, which selects the
                                            // extra files copied below.
                                            at.analysis.dependency[i].SetExt(ti.WorkingFolder, ti.name, VD.globalStructureSettings.nDigitsFormat, at.analysis.id);
                                            if (!string.IsNullOrEmpty(at.analysis.dependency[i].ext)) //copy dependency .ext files
                                            {
                                                string ext_finalname = Path.Combine(ti.WorkingFolder, ti.name + '.' + at.analysis.dependency[i].ext);
                                                // All three conditions must hold: the dependency
                                                // writes the PRO stiffness setting, the first
                                                // dependency is not physically nonlinear, and ext
                                                // does not start with "RN".
                                                if (at.analysis.dependency[i].WriteProInistif() && !dependAnInfos[0].IsPhysicalNonlinear(VD.globalStructureSettings.nDigitsFormat)
                                                    && !at.analysis.dependency[i].ext.StartsWith("RN"))  //do not copy nexx.ext when si is used nonlinear calculation
                                                {
                                                    // The digit read from the dependency folder is the
                                                    // suffix used for the copied output files.
                                                    if (at.analysis.dependency[i].GetDependencyNumberFromProInistif(dependencyFolder, ti.name, VD.globalStructureSettings.nDigitsFormat, out string digit))
                                                    {
                                                        Mlink.CopyFiles(new List<string>(1) { "PRO" }, dependAnInfo.num.Value.ToString(VD.globalStructureSettings.nDigitsFormat),
                                                                                ti.name, dependencyFolder, ti.WorkingFolder);
                                                        Mlink.CopyFiles(SolverMc.Manager.Files.Nexx.Output, digit,
                                                                              ti.name, dependencyFolder, ti.WorkingFolder);
                                                    }
                                                }
                                            }
                                            // Called again with the same arguments now that the
                                            // copied files are in the working folder.
                                            at.analysis.dependency[i].SetExt(ti.WorkingFolder, ti.name, VD.globalStructureSettings.nDigitsFormat, at.analysis.id);
                                        }
                                        else if (j == 0)
                                        {
                                            // Only the first analysis's PRO file is copied when
                                            // several are referenced.
                                            Mlink.CopyFiles(new List<string>(1) { "PRO" }, dependAnInfo.num.Value.ToString(
                                                VD.globalStructureSettings.nDigitsFormat), ti.name, dependencyFolder, ti.WorkingFolder);

                                            // MakeOST writes to the root working folder; the
                                            // resulting "OST" file, named with the unformatted
                                            // analysis id, is then moved into the working folder.
                                            if (at.analysis.dependency[i].MakeOst())
                                            {
                                                FemBase.MakeOST(ti.RootWorkingFolder, ti.name, at.analysis.dependency[i].analysisId,
                                                    dependAnInfos.Select(x => x.femBaseType).ToList(), at.analysis.id);
                                                List<string> ListOST = new List<string>(1);
                                                ListOST.Add("OST" + at.analysis.id.ToString());
                                                Functions.MoveFiles(ListOST, ti.name, ti.RootWorkingFolder, ti.WorkingFolder, "");
                                            }

                                            // GetDependencyNumberFromProInistif runs only when
                                            // WriteProInistif returns true, because of the
                                            // short-circuit.
                                            if (at.analysis.dependency[i].WriteProInistif() && at.analysis.dependency[i].GetDependencyNumberFromProInistif(dependencyFolder, ti.name, VD.globalStructureSettings.nDigitsFormat, out string digit))
                                            {
                                                Mlink.CopyFiles(SolverMc.Manager.Files.Nexx.Output, digit,
                                                                       ti.name, dependencyFolder, ti.WorkingFolder);
                                            }

                                            // Unlike the single-dependency branch, SetExt also
                                            // receives the analysis id as an extra argument here.
                                            at.analysis.dependency[i].SetExt(ti.WorkingFolder, ti.name, VD.globalStructureSettings.nDigitsFormat, at.analysis.id, at.analysis.id);
                                        }

                                        #region copy extlist
                                        // Runs on every pass for linear-stability dependencies,
                                        // after the type-specific copies above.
                                        if (at.analysis.dependency[i].typ == Dependency.type.LinStability)
                                        {
                                            // Reads the stability data, including
                                            // previousNonlinStabNumber, which the LX combination
                                            // uses next.
                                            at.analysis.dependency[i].TryReadDataForLinStab(dependAnInfo, VD.globalStructureSettings.nDigitsFormat);

                                            // Combines the LX files of all referenced analyses
                                            // into ".LX" plus this analysis id; the last argument
                                            // is false here and true for the Foundation case.
                                            FileLX.TryCombinateLxAndWriteResultLx(ti.WorkingFolder, ti.name, at.analysis.dependency[i].analysisId, dependAnInfos.Select(x => Path.Combine(x.folder)).ToList(), dependAnInfos.Select(x => x.femBaseType).ToList(), ti, Files, ".LX" + at.analysis.id.ToString(VD.globalStructureSettings.nDigitsFormat), at.analysis.dependency[i].previousNonlinStabNumber, false);

                                            // Remaining force outputs plus SM outputs, minus the
                                            // Genex outputs and transformation-matrix files;
                                            // Except also drops duplicate names.
                                            List<string> X1_forces = SolverMc.Manager.Files.Nepr.OutputRest.Concat(SolverMc.Manager.Files.SM.Output).Except(SolverMc.Manager.Files.Genex.Output).Except(SolverMc.Manager.Files.TransMatrices.List).ToList();

                                            for (int ilx = 0; ilx < X1_forces.Count; ilx++)     //copy forces with load case as files extensions
                                            {
                                                string lxForces = ti.name + '.' + X1_forces[ilx];
                                                string lxForcesOrg = Path.Combine(dependencyFolder, lxForces);
                                                string lxForcesDest = Path.Combine(ti.WorkingFolder, lxForces);

                                                // The numbered source file is preferred when it
                                                // exists, but the destination keeps the plain name.
                                                if (dependAnInfo.num != null && File.Exists(lxForcesOrg + dependAnInfo.num.Value.ToString(ti.nDigitsFormat)))
                                                    lxForcesOrg += dependAnInfo.num.Value.ToString(ti.nDigitsFormat);
                                                if (File.Exists(lxForcesOrg))
                                                    Mlink.CopyFile(lxForcesOrg, lxForcesDest);
                                            }
                                        }
                                        #endregion copy extlist

                                        // Spectral dependencies take the PRO file numbered with
                                        // the first referenced analysis id and require it to
                                        // arrive.
                                        if (at.analysis.dependency[i].typ == Dependency.type.Spectral)
                                        {
                                            Mlink.CopyFiles(new List<string>(1) { "PRO" }, at.analysis.dependency[i].analysisId.First().analId.ToString(
                                                            VD.globalStructureSettings.nDigitsFormat), ti.name, dependencyFolder, ti.WorkingFolder);
                                            // A copy that leaves no PRO file in the working folder
                                            // is logged to both logs and aborts the copy.
                                            if (!File.Exists(Path.Combine(ti.WorkingFolder, ti.name + ".PRO" + at.analysis.dependency[i].analysisId.First().analId.ToString(VD.globalStructureSettings.nDigitsFormat))))
                                            {
                                                ti.actions.EnqueueMy(new AddTextToLogErr("Missing .PRO file for analysis " + tasks[0].GetTypeAndId() + "." + Environment.NewLine));
                                                ti.actions.EnqueueMy(new AddTextToLog("WARNING -> Missing .PRO file for analysis " + tasks[0].GetTypeAndId() + "." + Environment.NewLine));
                                                throw new Exception("WARNING -> Missing .PRO file for analysis " + tasks[0].GetTypeAndId() + ".");
                                            }
                                        }
                                    }
                                    break;
                            }
                            // Skips the exception below, which is reached only when the dependency
                            // info failed to load.
                            continue; // Next previous analysis
                        }
                        // Any dependency whose analysis info cannot be loaded stops the copy.
                        throw new Exception("Error during dependency processing.");
                    }
                }
            }
            // Section tasks copy nothing here; a phased, modified section derived from another
            // only has its source folder checked.
            if (tasks[0] is SectionTask st)
            {
                if (st.sectionGeometry.phased_section && st.sectionGeometry.id_org is not null && st.sectionGeometry.modified) // Dependency on other section analysis (section phases) is needed
                {
                    // If the original section's info cannot be loaded, no check is made and no
                    // exception is thrown.
                    if (AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, e_type.Section, ti.name, st.sectionGeometry.id_org.Value, out AnInfo other))
                    {
                        // The subfolder name comes from the section geometry and must already
                        // exist under the original section's folder.
                        string otherSectionFolder = Path.Combine(other.folder, st.sectionGeometry.GetSection2SubfolderName());
                        if (!Directory.Exists(otherSectionFolder))
                            throw new Exception("Missing section folder: " + otherSectionFolder + " !");
                    }
                }
            }
        }

        //copy to the working folder all transformation matrixes for the change of var.structure only
        public static bool TransMatricesCreate(ref FilesMy files, MinorTask.TaskInfo taskInfo, ref VelkaData VD)
        {
            // Builds the transformation matrices from the global model and writes them; the result
            // is whatever TryWrite reports.
            return FileTR.TryWrite(FileTR.Create(taskInfo, VD.globalStructureSettings.model, VD),
                                   VD.globalStructureSettings.model, taskInfo, files);
        }

        /// <summary>
        /// Same as TransMatricesCreate, but builds the matrices from an existing FileTR and PXDS
        /// data for a section change.
        /// </summary>
        public static bool TransMatricesCreateSectionChange(ref FilesMy files, MinorTask.TaskInfo taskInfo, FileTR fileTR, FilPXDS filPXDS, ref VelkaData VD)
        {
            return FileTR.TryWriteSectionChange(FileTR.CreateSectionChange(fileTR, filPXDS, VD.globalStructureSettings.model, VD), VD.globalStructureSettings.model, taskInfo, files);
        }

        /// <summary>
        /// Returns false when any step throws; it also returns true when no geotechnical solid info
        /// is created and nothing is saved.
        /// </summary>
        public static bool SDPCreate(ref FilesMy files, MinorTask.TaskInfo taskInfo, ref VelkaData VD)
        {
            bool success = true;
            try
            {
                ElementsSpecialChar elementsSpecialChar = new ElementsSpecialChar();
                // The element characteristics are filled from the reference temperatures and the
                // mesh, with the two middle sources passed as null.
                ElementsSpecialChar.FillData(elementsSpecialChar, VD.referenceTemperatures, null, null, VD.mesh);
                // The stage info maps an int key to a pair of doubles and is saved only when it
                // can be created.
                if (VD.geotechnical_models.TryCreateGeotechSolidInfo(VD, elementsSpecialChar, out Dictionary<int, (double, double)> stages))
                {
                    VelkaData.Geotechnical_models.SaveGeotechSolidInfo(taskInfo, stages, files);
                }
            }
            catch (Exception)
            {
                // The exception is not logged or rethrown; callers only see the false result.
                success = false;
            }

            return success;
        }
    }
}
