/*
 * Static helpers that manage solver analysis files for callers outside this assembly and for code
 * that compares example runs with working runs. ManageFiles takes UTF-16 string pointers and
 * numeric codes, maps the action code to a SolverMc action and info type, and hands the work to
 * SolverMc.ManageFiles.Run_, returning 1 or 0. GetVacatkoInfoList pairs each valid analysis in an
 * examples folder with one of the same number in a working folder, and lists the result-file
 * extensions found for it; GetRXCDepFiles adds extensions named inside an RXC file. Two methods
 * read SOLVERM tasks from Vacatko.xml: one copies info folders from the examples side to the
 * working side, and the other copies solver results back. ValidateXML forwards to SolverMi.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

namespace SolverMe
{
    public class ManageFilesE {
        public static void ManageFilesVoid() {
        }

        /// <summary>
        /// rootFolder and name must point to null-terminated UTF-16 strings. The method returns 1
        /// when Run_ succeeds or for the three delete actions accepted without any work. It returns
        /// 0 for an unknown action code or when Run_ fails. Convert.ToInt32 throws
        /// OverflowException for num or numLenght above int.MaxValue.
        /// </summary>
        public static uint ManageFiles(IntPtr rootFolder, IntPtr name, uint action, uint num, uint numLenght) {
            string rootFolderString = Marshal.PtrToStringUni(rootFolder);
            string nameString = Marshal.PtrToStringUni(name);
            // Made nullable so that a zero can be passed on as "no number" for some actions.
            int? numInt = Convert.ToInt32(num);
            int nLEngth = Convert.ToInt32(numLenght);
            SolverMc.ManageFiles.e_action actionManager = (SolverMc.ManageFiles.e_action)action;
            SolverMc.AnalysesInfo.e_type typeManager;
            switch (actionManager) {
                case SolverMc.ManageFiles.e_action.FB_DEL_AFTER_SOLVER:
                case SolverMc.ManageFiles.e_action.FB_DEL_TEMPORARY:
                case SolverMc.ManageFiles.e_action.FB_DEL_SPRUT:
                    // These three actions report success without calling Run_.
                    return 1;
                case SolverMc.ManageFiles.e_action.FB_DEL_SECTIONS:
                    typeManager = SolverMc.AnalysesInfo.e_type.Section;
                    // For sections and results, num 0 becomes null, while num 3 is passed as 3.
                    // The mesh and test actions pass the number unchanged, including 0.
                    if (numInt.Value == 0) {
                        numInt = null;
                    }
                    break;
                case SolverMc.ManageFiles.e_action.FB_DEL_MESH:
                    typeManager = SolverMc.AnalysesInfo.e_type.Mesh;
                    break;
                case SolverMc.ManageFiles.e_action.FB_DEL_RESULTS:
                    typeManager = SolverMc.AnalysesInfo.e_type.Analysis;
                    if (numInt.Value == 0) {
                        numInt = null;
                    }
                    break;
                case SolverMc.ManageFiles.e_action.FB_DEL_ALL:
                case SolverMc.ManageFiles.e_action.FB_TEST_RESULTS:
                case SolverMc.ManageFiles.e_action.FB_TEST_SPRUT:
                    typeManager = SolverMc.AnalysesInfo.e_type.Analysis;
                    break;
                case SolverMc.ManageFiles.e_action.FB_TEST_MANAGER_VERSION:
                    typeManager = SolverMc.AnalysesInfo.e_type.Version;
                    break;
                // Unknown codes return 0 before Run_. This also keeps typeManager assigned on
                // every path that reaches the call.
                default:
                    return 0;
            }

            if (SolverMc.ManageFiles.Run_(rootFolderString, nameString, actionManager, typeManager, numInt, nLEngth)) {
                return 1;
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Describes one example analysis. workingCrash is true when the working folder has no
        /// valid analysis with the same number. resultExts lists file extensions, without the name
        /// and dot, that belong to the example.
        /// </summary>
        public class VacatkoInfo {
            public bool workingCrash {
                get; set;
            } = false;
            public string exampleFolder {
                get; set;
            } = string.Empty;
            public string workingFolder {
                get; set;
            } = string.Empty;
            public List<string> resultExts {
                get; set;
            } = new List<string>();
        }


        /// <summary>
        /// Builds one VacatkoInfo for each non-error analysis named name in examplesFolder, in the
        /// order TryGetInfoFiles returns them. Analyses present only in the working folder produce
        /// no entry.
        /// </summary>
        public static List<VacatkoInfo> GetVacatkoInfoList(string name, string examplesFolder, string workingFolder) {
            // res holds the number format, "D6" to "D12". The first example chooses it and every
            // later example reuses it.
            string res = string.Empty;
            List<VacatkoInfo> vacatkoInfos = new List<VacatkoInfo>();

            List<int> workingListNums = new List<int>();
            List<SolverMc.AnalysesInfo.AnInfo> examplesNums;
            if (SolverMc.AnalysesInfo.TryGetInfoFiles(examplesFolder, out examplesNums, SolverMc.AnalysesInfo.e_type.Analysis, name)) {
                // Removes items from the end toward the start, so RemoveAt never shifts an item
                // that has not been checked yet.
                for (int i = examplesNums.Count - 1; i > -1; i--) {
                    if (examplesNums[i].error) {
                        examplesNums.RemoveAt(i);
                    }
                }
            }

            List<SolverMc.AnalysesInfo.AnInfo> workingNums;
            if (SolverMc.AnalysesInfo.TryGetInfoFiles(workingFolder, out workingNums, SolverMc.AnalysesInfo.e_type.Analysis, name)) {
                // Keeps only the numbers of non-error working runs, so a working run that ended in
                // error counts as missing and sets workingCrash.
                workingListNums.Capacity = workingNums.Count;
                foreach (var anInfo in workingNums) {
                    if (!anInfo.error) {
                        workingListNums.Add(anInfo.num.Value);
                    }
                }
            }

            int count = examplesNums.Count;
            for (int i = 0; i < count; i++) {
                VacatkoInfo vacatkoInfo = new VacatkoInfo();

                vacatkoInfo.workingCrash = !workingListNums.Contains(examplesNums[i].num.Value);
                vacatkoInfo.exampleFolder = examplesNums[i].folder;

                string resExt = string.Empty;
                // Once res is set, later examples skip probing and use the same digit count.
                if (!string.IsNullOrEmpty(res)) {
                    resExt = examplesNums[i].GetResultExt(res);
                } else {
                    // Tries D6 to D12 and stops at the first whose main result file exists. If
                    // none exists, the loop ends with res "D12" and resExt built for D12.
                    for (int j = 6; j < 13; j++) {
                        res = $"D{j}";
                        resExt = examplesNums[i].GetResultExt(res);
                        string f = Path.Combine(vacatkoInfo.exampleFolder, name + "." + resExt);
                        if (File.Exists(f)) {
                            break;
                        }
                    }
                }
                // Formats the number with the chosen digit count. For example, num 3 with "D6"
                // gives "000003", and so the name "NPNL000003".
                string numStr = examplesNums[i].num.Value.ToString(res);
                List<string> resultTempExts = new List<string>()
                {
                    $"NPNL{numStr}",
                    $"PARADC{numStr}",
                    $"GRF{numStr}"
                };
                resultTempExts.AddRange(examplesNums[i].GetResultMassExt(res));
                // Only extensions whose files exist are kept. The list is ordered as these extra
                // files, then the main result, then RXC dependents, then the sprut result.
                foreach (string ext in resultTempExts) {
                    var f = Path.Combine(vacatkoInfo.exampleFolder, name + "." + ext);
                    if (File.Exists(f)) {
                        vacatkoInfo.resultExts.Add(ext);
                    }
                }

                // The main result extension is added without checking that its file exists.
                vacatkoInfo.resultExts.Add(resExt);
                vacatkoInfo.resultExts.AddRange(GetRXCDepFiles(vacatkoInfo.exampleFolder, name, resExt, res));

                // Any exception from GetSprutResultExt just leaves out the sprut extension. When
                // femBaseType is 11 the extension is added only if the file exists; for any other
                // type it is always added.
                try {
                    resExt = examplesNums[i].GetSprutResultExt(res);
                    if (examplesNums[i].femBaseType != 11
                        || File.Exists(Path.Combine(vacatkoInfo.exampleFolder, name + "." + resExt))) {
                        vacatkoInfo.resultExts.Add(resExt);
                    }
                } catch (Exception) {

                }

                // workingFolder is filled only when the working run exists and TryLoadAnInfo
                // succeeds; otherwise it stays empty. Exceptions are swallowed, so one bad run
                // does not stop the list.
                try {
                    SolverMc.AnalysesInfo.AnInfo anInfoWorking;
                    if (!vacatkoInfo.workingCrash
                        && SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(workingFolder, SolverMc.AnalysesInfo.e_type.Analysis, name, examplesNums[i].num, out anInfoWorking, false)) {
                        vacatkoInfo.workingFolder = anInfoWorking.folder;
                    }
                } catch (Exception) {

                }

                vacatkoInfos.Add(vacatkoInfo);
            }




            return vacatkoInfos;
        }

        /// <summary>
        /// Only an extension starting with "RXC" has dependents; for anything else, or an RXC file
        /// with no items, the list is empty. For each item whose third value is 1, it builds a
        /// prefix from the second value plus the first value in nDigitsFormat; with 4 and "D6" that
        /// ends in "000004". It adds that extension and the sprut variant, each only if its file
        /// exists. An exception while building the sprut variant skips only that variant.
        /// </summary>
        public static List<string> GetRXCDepFiles(string dir, string name, string ext, string nDigitsFormat) {
            List<string> outFileFromSolverM = new List<string>();
            if (ext.StartsWith("RXC")) {
                List<(int, int, int, int, int, int)> rxcItems;
                SolverMc.Results.LoadRxcFile(Path.Combine(dir, name + "." + ext), out rxcItems);
                if (rxcItems?.Count > 0) {
                    foreach (var rxcItem in rxcItems) {
                        if (rxcItem.Item3 == 1) {
                            string extRXC2 = SolverMc.FemBase.GetResFileExt(rxcItem.Item2) + rxcItem.Item1.ToString(nDigitsFormat);
                            if (File.Exists(Path.Combine(dir, name + "." + extRXC2))) {
                                outFileFromSolverM.Add(extRXC2);
                            }

                            try {
                                extRXC2 = SolverMc.FemBase.GetSprutResFileExt(rxcItem.Item2) + rxcItem.Item1.ToString(nDigitsFormat);
                                if (File.Exists(Path.Combine(dir, name + "." + extRXC2))) {
                                    outFileFromSolverM.Add(extRXC2);
                                }
                            } catch (Exception) {

                            }
                        }
                    }
                }
            }

            return outFileFromSolverM;
        }

        /// <summary>
        /// Copies, for each SOLVERM task in Vacatko.xml, the top-level files of the info folder
        /// named by GetInfoFolderName(false) on the examples side into the folder named by
        /// GetInfoFolderName(true) on the working side. It does nothing when Vacatko.xml is absent
        /// from the top of examplesFolderI.
        /// </summary>
        public static void CopyFilesForVacatkoBeforeSolverM(string examplesFolderI, string workingFolderI) {
            string res = string.Empty;
            string fDA = SolverMc.AnalysesInfo.GetInfoFolderName(false);
            string fWS = SolverMc.AnalysesInfo.GetInfoFolderName(true);

            var files = Directory.GetFiles(examplesFolderI, "Vacatko.xml", SearchOption.TopDirectoryOnly).ToList();
            if (files.Count > 0) {
                var vacatkoXML = files[0];
                XmlDocument doc = new XmlDocument();
                FileInfo fi = new System.IO.FileInfo(vacatkoXML);
                doc.Load(vacatkoXML);
                XmlNodeList nodes = doc.DocumentElement.SelectNodes("TASKS/TASK");
                for (int i = 0; i < nodes.Count; i++) {
                    XmlAttribute attType = nodes[i].Attributes["type"];
                    if (attType != null) {
                        // The type is compared after trimming and upper-casing, so "solverm " also
                        // matches, while a task with no type attribute is skipped.
                        if (attType.Value.Trim().ToUpper() != "SOLVERM") {
                            continue;
                        }
                    } else {
                        continue;
                    }

                    // Splits the arguments on single quotes and drops blank and duplicate pieces.
                    // "'-working_folder' '$(WorkingDir)\a'" becomes ["-working_folder",
                    // "$(WorkingDir)\a"] once the lone space between them is filtered out. A
                    // SOLVERM task needs an arguments attribute, since reading Value from a
                    // missing one throws.
                    List<string> arguments = nodes[i].Attributes["arguments"].Value.Split(new char[] { '\'' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    arguments = arguments.Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();

                    res = SolverMc.Functions.GetInputFromArgs("-working_folder", arguments);

                    string fSrc = examplesFolderI;
                    string fDst = workingFolderI;
                    // $(WorkingDir) in the argument is replaced by each side's root. Without the
                    // argument, the two roots themselves are used.
                    if (!string.IsNullOrWhiteSpace(res)) {
                        fSrc = res.Replace("$(WorkingDir)", examplesFolderI);
                        fDst = res.Replace("$(WorkingDir)", workingFolderI);
                    }

                    string fDSrc = Path.Combine(fSrc, fDA);
                    string fWD = Path.Combine(fDst, fWS);
                    if (Directory.Exists(fDSrc)) {
                        SolverMc.Mlink.CopyContentOfFolder(fDSrc, fWD, SearchOption.TopDirectoryOnly, null, null, false);
                    }
                }
            }
        }

        /// <summary>
        /// Works in the opposite direction to CopyFilesForVacatkoBeforeSolverM. For each SOLVERM
        /// task that has a -working_folder, it collects result paths of the valid analyses in the
        /// working folder. When there are any, it empties the matching examples folder and refills
        /// it with the working info folder, the info output file, and those collected files that
        /// exist. Tasks without -working_folder are skipped entirely.
        /// </summary>
        public static void PrepisCelehoPrikladuProVacatkoSolverM(string examplesFolderI, string workingFolderI) {
            string res = string.Empty;

            string fDA = SolverMc.AnalysesInfo.GetInfoFolderName(false);

            var files = Directory.GetFiles(examplesFolderI, "Vacatko.xml", SearchOption.TopDirectoryOnly).ToList();
            if (files.Count > 0) {
                var vacatkoXML = files[0];
                XmlDocument doc = new XmlDocument();
                FileInfo fi = new System.IO.FileInfo(vacatkoXML);
                doc.Load(vacatkoXML);
                XmlNodeList nodes = doc.DocumentElement.SelectNodes("TASKS/TASK");
                for (int i = 0; i < nodes.Count; i++) {
                    XmlAttribute attType = nodes[i].Attributes["type"];
                    if (attType != null) {
                        if (attType.Value.Trim().ToUpper() != "SOLVERM") {
                            continue;
                        }
                    } else {
                        continue;
                    }

                    List<string> arguments = nodes[i].Attributes["arguments"].Value.Split(new char[] { '\'' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    arguments = arguments.Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();

                    res = SolverMc.Functions.GetInputFromArgs("-working_folder", arguments);

                    string inputFile = SolverMc.Functions.GetInputFromArgs("-input_file", arguments);
                    if (!string.IsNullOrWhiteSpace(inputFile)) {
                        // Reduces the input file to its stem, for example "model.xml" to "model",
                        // which names every result file below.
                        inputFile = Path.GetFileNameWithoutExtension(inputFile);
                    }

                    string fSrc = examplesFolderI;
                    string fDst = workingFolderI;
                    if (!string.IsNullOrWhiteSpace(res)) {
                        fSrc = res.Replace("$(WorkingDir)", examplesFolderI);
                        fDst = res.Replace("$(WorkingDir)", workingFolderI);
                        // Path.Combine with one argument returns it unchanged, so these equal fSrc
                        // and fDst.
                        string fDSrc = Path.Combine(fSrc);
                        string fWD = Path.Combine(fDst);
                        List<string> outFileFromSolverM = new List<string>();

                        List<SolverMc.AnalysesInfo.AnInfo> anFolderWDs;
                        if (SolverMc.AnalysesInfo.TryGetInfoFiles(fWD, out anFolderWDs, SolverMc.AnalysesInfo.e_type.Analysis, inputFile)) {
                            for (int j = anFolderWDs.Count - 1; j > -1; j--) {
                                if (anFolderWDs[j].error) {
                                    anFolderWDs.RemoveAt(j);
                                }
                            }

                            foreach (var anFolderWD in anFolderWDs) {
                                // Uses 6 digits unless the run's .PRO file has an NDIGITS line.
                                // "NDIGITS = 8" splits on spaces and '=' into ["NDIGITS", "8"],
                                // which gives "D8". The first NDIGITS line that parses wins.
                                int nDig = 6;
                                string fDigInfo = Path.Combine(anFolderWD.folder, inputFile + ".PRO");
                                if (File.Exists(fDigInfo)) {
                                    var allLines = File.ReadAllLines(fDigInfo);
                                    foreach (var line in allLines) {
                                        var parts = line.Split(new char[] { ' ', '=' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                        if (parts.Count > 1) {
                                            if (parts[0] == "NDIGITS") {
                                                if (int.TryParse(parts[1], out var n)) {
                                                    nDig = n;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                string nDF = "D" + nDig.ToString();
                                string resExt = anFolderWD.GetResultExt(nDF);
                                // Stores full paths here, unlike GetVacatkoInfoList, which stores
                                // extensions only.
                                string f = Path.Combine(anFolderWD.folder, inputFile + "." + anFolderWD.GetResultExt(nDF));
                                outFileFromSolverM.Add(f);
                                List<string> resPlus = GetRXCDepFiles(anFolderWD.folder, inputFile, resExt, nDF);
                                foreach (var item in resPlus) {
                                    outFileFromSolverM.Add(Path.Combine(anFolderWD.folder, inputFile + "." + item));
                                }

                                foreach (var item in anFolderWD.GetResultMassExt(nDF)) {
                                    outFileFromSolverM.Add(Path.Combine(anFolderWD.folder, inputFile + "." + item));
                                }

                                // An exception from GetSprutResultExt skips the sprut file and the
                                // numbered extras below. The extras are added without an existence
                                // check, for example name.NPNL000002 for num 2 with D6, and
                                // missing ones are filtered out at copy time.
                                try {
                                    f = Path.Combine(anFolderWD.folder, inputFile + "." + anFolderWD.GetSprutResultExt(nDF));
                                    outFileFromSolverM.Add(f);
                                    if (anFolderWD.num.HasValue) {
                                        List<string> sprutRes = new List<string>();
                                        sprutRes.Add(".NPNL");
                                        sprutRes.Add(".NBX");
                                        sprutRes.Add(".GRF");
                                        sprutRes.Add(".NBXC");
                                        sprutRes.Add(".NBXF");

                                        foreach (var item in sprutRes) {
                                            f = Path.Combine(anFolderWD.folder, inputFile + item + anFolderWD.num.Value.ToString(nDF));
                                            outFileFromSolverM.Add(f);
                                        }
                                    }

                                } catch (Exception) {

                                }
                            }
                        }

                        // With nothing collected, the examples folder for this task is left
                        // untouched.
                        if (outFileFromSolverM.Count == 0) {
                            continue;
                        }
                        // Deletes the whole examples folder for the task, with everything in it,
                        // before refilling it from the working side.
                        if (Directory.Exists(fDSrc)) {
                            Directory.Delete(fDSrc, true);
                        }

                        string fDW = Path.Combine(fWD, fDA);
                        if (Directory.Exists(fDW)) {
                            // Unlike the before-solver copy, the same info folder name,
                            // GetInfoFolderName(false), is used on both sides here.
                            SolverMc.Mlink.CopyContentOfFolder(fDW, Path.Combine(fDSrc, fDA), SearchOption.TopDirectoryOnly, null, null, false);
                        }

                        string fW = Path.Combine(fWD, inputFile + "." + SolverMc.Manager.Files.SM.InfoOutput);
                        // The destination swaps the working root for the examples root inside the
                        // path, so each file keeps its relative place: <work>\3\a.R goes to
                        // <example>\3\a.R.
                        string fD = fW.Replace(fWD, fDSrc);
                        if (File.Exists(fW)) {
                            Directory.CreateDirectory(Path.GetDirectoryName(fD));
                            File.Copy(fW, fD, true);
                        }

                        foreach (var item in outFileFromSolverM) {
                            fW = item;
                            fD = fW.Replace(fWD, fDSrc);
                            // Only files that exist are copied, so unchecked sprut names drop out
                            // here. Parent folders are created as needed, and existing files are
                            // overwritten.
                            if (File.Exists(fW)) {
                                Directory.CreateDirectory(Path.GetDirectoryName(fD));
                                File.Copy(fW, fD, true);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns SolverMi's result and passes its error text out unchanged.
        /// </summary>
        public static bool ValidateXML(string xmlPath, string xsdPath, out string error) {
            return SolverMi.XML.ValidateSchema(xmlPath, xsdPath, out error);

        }
    }
}
