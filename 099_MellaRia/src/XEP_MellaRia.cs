/*
 * Drives a concrete section check over an EMD directory: it loads the directory data through
 * XEP_EmdDir, builds IDEA open models for each section and load combination with the mapping
 * classes, runs IDEA RCS on them in tasks, and writes one result line per section and combination
 * to a .results file. Run calls the steps in a fixed order: load, CheckCanBePerformed,
 * preparation, RunIdeaCalculations, then WriteCheckResults. Preparation calls
 * SetCurrentSectionAndGetRealForBeam and PrepareDataForSection on XEP_EmdDir before mapping each
 * section. PrepareAllInOne packs up to 100 sections into one shared model per chained task, while
 * PrepareCalculationOnSections makes one model and one task per section and combination. Both fill
 * m_IdeaResultOnSection, which the writer then searches.
 */
using MellaRia.Mapping;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.RcsController;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using XEP_EmdXmlFile;
using XEP_EsaModelData.EmdData.Interface;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Rebar;
using SyneLin.OpenModel.Result;
using XEP_CommonLibrary.Math;
using System.Globalization;
using System.Threading;
using SyneLin.OpenModel.Loads;
using SyneLin.OpenModel.Model;
using MellaRia.CheckResults;
using XEP_EsaModelData.EmdData.File;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Concrete;

namespace MellaRia
{
    /// <summary>
    /// One instance processes one EMD directory; the flags below choose the preparation path and
    /// how tasks are started, and the result dictionary carries data from the calculation tasks to
    /// the result writer.
    /// </summary>
    public class XEP_MellaRia
    {
        /// <summary>
        /// Check type according to the XEP data: manually selected
        /// </summary>
        Guid m_checkType;
        /// <summary>
        /// EMD directory
        /// </summary>
        string m_emdDirPath;
        /// <summary>
        /// allow to write input and output files, typically true only for debug
        /// </summary>
        bool m_writeIOMandResults;
        /// <summary>
        /// allow to run calculation in separate thread for each extremeInx. default: true, typically false for debug
        /// </summary>
        bool m_runTasksImmediatelly;
        /// <summary>
        /// if m_runTasksImmediatelly false, defines when to start task  default: false, typically true for debug
        /// </summary>
        bool m_runTaskSynchronously;
        /// <summary>
        /// allow run in separate thread also all auxilliary load cases without relevant data, defeult: true, typically false for debug
        /// </summary>
        bool m_runAllInOne;
        /// <summary>
        /// Display calculation duration in message
        /// </summary>
        bool m_displayTimeMeasurement;

        /// <summary>
        /// Allow to run IDEA on all combination, inclusive not-critical - needed when run only IOM preparation to allow combine calcData from all comnination in XepAddIn later
        /// </summary>
        public bool AllowAllCombinations { get; set; }

        /// <summary>
        /// Keep equal load combinations for different auxilliary combi as separate calculation, needed when run only IOM preparation to allow display result on the span according to current auxilliary combi in XepAddIn later
        /// </summary>
        public bool KeepAllCombiAsSeparateCalculation
        {
            get;
            set;
        }

        /// <summary>
        /// Result per section and combi - used when IDEA is run after all XEP temporary file are created, not during create temporary files
        /// </summary>
        ConcurrentDictionary<XEP_MappingCurrentData, List<SectionConcreteCheckResult>> m_IdeaResultOnSection = new ConcurrentDictionary<XEP_MappingCurrentData, List<SectionConcreteCheckResult>>();


        /// <summary>
        /// Default constructor, read emd directory, prepare the data
        /// After run the calculations by IDEA
        /// Write results back to emd directory
        /// </summary>
        /// <param name="emdDir">emd directory to process</param>
        /// <param name="checkType">type of the check selected in the emd directory</param>
        public XEP_MellaRia(string emdDir, Guid checkType, bool writeIOMandResults)
        {
            // Only the constructing thread gets the invariant culture; numbers joined into the
            // result file use the culture of the thread that writes them.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            m_emdDirPath = emdDir;
            // The check type is passed to every mapping data object and to the check-result
            // provider, and Guid.Empty makes Run do nothing.
            m_checkType = checkType; ;
            m_writeIOMandResults = writeIOMandResults;

            // With these defaults, tasks start as soon as they are created and Run takes the
            // all-in-one path whenever IOM and result files are not being written.
            m_runTasksImmediatelly = true;
            m_runTaskSynchronously = false;
            m_runAllInOne = true;

            // Only critical combinations are calculated, and combinations with equal initial
            // forces can be merged into one model.
            AllowAllCombinations = false;
            KeepAllCombiAsSeparateCalculation = false;

            m_displayTimeMeasurement = false;
        }

        public void Run()
        {
            // With no check type or a missing directory, nothing is done and no result file is
            // written or deleted.
            if (m_checkType == Guid.Empty || !Directory.Exists(m_emdDirPath))
            {
            }
            else {
 
                Stopwatch overallStopwatch;

                overallStopwatch = Stopwatch.StartNew();
                // All later steps read data through XEP_EmdDir, so loading must come before
                // checking and preparing.
                LoadEMDData();
                overallStopwatch.Stop();

                // If the model cannot be checked, every section/combination pair gets the error
                // result and no IDEA calculation runs.
                if (!CheckCanBePerformed(out var ewnIds))
                {
                    WriteResultErrors(ewnIds);
                    return;
                }

                // begin measure the action for Idea Task
                Stopwatch prepareStopWatch = Stopwatch.StartNew();
                List<Task> tasks;
                // Writing IOM files needs one model per section and combination, so the batched
                // path is only taken when m_writeIOMandResults is false.
                if (m_runAllInOne && !m_writeIOMandResults)
                {
                    if (!PrepareAllInOne(out tasks))
                    {
                        return;
                    }
                }
                else
                {
                    if (!PrepareIOMData(out tasks))
                    {
                        return;
                    }
                }
                prepareStopWatch.Stop();

                Stopwatch calcStopWatch = Stopwatch.StartNew();
                // Because tasks normally start during preparation, this stopwatch covers only the
                // remaining wait, not the whole calculation. On any task failure Run returns here
                // and the old result file is left as it was.
                if (!RunIdeaCalculations(tasks))
                {
                    return;
                }
                calcStopWatch.Stop();

                Stopwatch writeStopWatch = Stopwatch.StartNew();
                WriteCheckResults();
                writeStopWatch.Stop();
                // measure the action for Idea Task

                if (m_displayTimeMeasurement)
                {
                    // Example: reading 200 ms, preparing 1500 ms, calculating 800 ms and writing
                    // 50 ms gives a total of 2550 ms in the message box.
                    long totalTime = (overallStopwatch.ElapsedMilliseconds + prepareStopWatch.ElapsedMilliseconds + calcStopWatch.ElapsedMilliseconds + writeStopWatch.ElapsedMilliseconds);
                    string message = "ReadData: " + overallStopwatch.ElapsedMilliseconds + "ms" + "\n" +
                              "Prepare IOM: " + prepareStopWatch.ElapsedMilliseconds + "ms" + "\n" +
                              "Calculation: " + calcStopWatch.ElapsedMilliseconds + "ms" + "\n" +
                              "WriteResults: " + writeStopWatch.ElapsedMilliseconds + "ms" + "\n" +
                              "Total: " + totalTime + "ms";
                    MessageBox.Show(message);
                }

            }

        }

        /// <summary>
        /// Disables immediate start and merging of equal combinations, then builds the per-section
        /// data and tasks. The tasks are not started here, so only the preparation and any IOM
        /// files written during it take effect.
        /// </summary>
        public bool PrepareOnlyIOMData()
        {
            LoadEMDData();
            m_runTasksImmediatelly = false;
            KeepAllCombiAsSeparateCalculation = true;
            if (!PrepareCalculationOnSections(out var tasks))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prepare IOM data, for each extreme in each section and each load combination relevant for this section fork the data (tasks)
        /// </summary>
        /// <param name="tasks">tasks prepared by the function</param>
        /// <returns>true if success</returns>
        public bool PrepareIOMData(out List<Task> tasks)
        {
            // Thin wrapper kept public alongside PrepareOnlyIOMData; both delegate to
            // PrepareCalculationOnSections.
            if (!PrepareCalculationOnSections(out tasks))
            {
                return false;
            }
            return true;
        }

        #region PrepareAllInOne
        /// <summary>
        /// compare inetrnal forces skip small differencies
        /// </summary>
        static bool CompareForces(IXEP_EmdBaseInternalForcesData first, IXEP_EmdBaseInternalForcesData second)
        {
            // A missing side counts as different, so a combination without an "Initial"
            // sub-combination never matches another.
            if (first == null || second == null)
            {
                return false;
            }

            // All six components must agree, each compared with 0.1 as the tolerance argument; one
            // differing component rejects the pair.
            bool result = XEP_MathUtils.CompareDouble(first.Mx, second.Mx, 0.1) &&
                          XEP_MathUtils.CompareDouble(first.My, second.My, 0.1) &&
                        XEP_MathUtils.CompareDouble(first.Mz, second.Mz, 0.1) &&
                        XEP_MathUtils.CompareDouble(first.N, second.N, 0.1) &&
                        XEP_MathUtils.CompareDouble(first.Vy, second.Vy, 0.1) &&
                        XEP_MathUtils.CompareDouble(first.Vz, second.Vz, 0.1);

            return result;
        }

        /// <summary>
        /// function creates combined modes from several input sections (for std input 100 sections)
        /// </summary>
        /// <param name="tasks">prepared tasks</param>
        /// <returns>true if sucess</returns>
        public bool PrepareAllInOne(out List<Task> tasks)
        {
            // Tasks are created inside AddCalculationTask; with immediate start they are already
            // running by the time this method returns.
            tasks = new List<Task>();
            var sectionsData = XEP_EmdDir.GetPlaceFile().GetSectionsData();
            if (!sectionsData.Any())
            {
                return false;
            }
            var loadCombiesData = XEP_EmdDir.GetData().LoadFile.GetLoad();
            if (!loadCombiesData.Any())
            {
                return false;
            }


            // Sections are grouped by their index: with 250 sections, new root models start at
            // indices 0, 100 and 200, giving three tasks, the last one added after the loop.
            int numSectionToRunInOne = 100;
            XEP_MappingCurrentData rootData = null;
            List<XEP_MappingCurrentData> listAllData = null;
            // Results from an earlier preparation would otherwise be mixed into the output.
            m_IdeaResultOnSection.Clear();
            for (int sectionIdx = 0; sectionIdx < sectionsData.Count(); sectionIdx++)
            {
                // At each batch boundary, the finished batch is handed to a task before a new root
                // model and a new data list replace it.
                if (sectionIdx % numSectionToRunInOne == 0)
                {
                    if (rootData != null)
                    {
                        AddCalculationTask(tasks, rootData, listAllData);
                    }
                    listAllData = new List<XEP_MappingCurrentData>();
                    //each numSectionToRunInOne section create new IOM to not huge
                    XEP_EmdDir.PrepareDataForSection(sectionIdx);
                    rootData = new XEP_MappingCurrentData();
                    // rootData has no load combination, so IsCriticalCombi returns false for it.
                    // The early return in FillCommonDataIOMModel only applies when a combination
                    // is set, so the root always gets its materials, member and setup filled.
                    FillCommonDataIOMModel(rootData);
                }
                // Fetched again for every section because the inner loop removes entries until the
                // list is empty.
                loadCombiesData = XEP_EmdDir.GetData().LoadFile.GetLoad();
                while (loadCombiesData.Count() > 0)
                {
                    var combiData = loadCombiesData[0];
                    // Taking the first entry and removing it lets CreateDataWithSameInitials also
                    // remove combinations it merges, so those are not prepared a second time for
                    // this section.
                    loadCombiesData.Remove(combiData);
                    //sectionIdx is the idx in m_sectionsData, not the real section identification number in m_sectionsData
                    var data = PrepareCalculationOnSection(sectionIdx, combiData, rootData);
                    if (data != null)
                    {
                        // Merging needs a critical combination, merging not disabled, and at least
                        // one other combination still left in the list.
                        if (data.m_isCriticalCombi && !KeepAllCombiAsSeparateCalculation && (loadCombiesData.Count > 0))
                        {
                            var dataWithSameInitials = CreateDataWithSameInitials(loadCombiesData, combiData, data);
                            if (dataWithSameInitials != null)
                            {
                                foreach (var data2 in dataWithSameInitials)
                                {
                                    listAllData.Add(data2);
                                }
                            }
                        }

                        // The section's own data is added after any merged copies; a section whose
                        // beam lookup returns -1 adds nothing.
                        listAllData.Add(data);                        
                    }
                }
            }
            AddCalculationTask(tasks, rootData, listAllData);
            return true;
        }

        /// <summary>
        /// Batch overload: one task runs the shared root model and then records a result for every
        /// data entry of the batch.
        /// </summary>
        private void AddCalculationTask(List<Task> tasks, XEP_MappingCurrentData rootData, List<XEP_MappingCurrentData> listAllData)
        {
            if (!m_runTasksImmediatelly)
            {
                tasks.Add(new Task(() => RunCalculation(rootData, listAllData)));
            }
            else
            {
                // The first batch starts at once; each later batch is a continuation of all tasks
                // created before it, so batches run one after another, never in parallel.
                if (tasks.Count == 0)
                {
                    tasks.Add(Task.Factory.StartNew(() => RunCalculation(rootData, listAllData)));
                }
                else
                {
                    Task[] nonEmptyTask = tasks.ToArray();
                    // ContinueWhenAll runs the continuation even when an earlier batch faulted; a
                    // fault still shows up later in Task.WaitAll.
                    tasks.Add(Task.Factory.ContinueWhenAll(nonEmptyTask, (calc) => RunCalculation(rootData, listAllData)));
                }
            }
        }

        /// <summary>
        /// Returns false without recording results if opening or calculating fails, so those
        /// entries have no key in the dictionary and are written as empty results.
        /// </summary>
        private bool RunCalculation(XEP_MappingCurrentData rootData, List<XEP_MappingCurrentData> listAllData)
        {
            IdeaRcsController ideaRcsController = new IdeaRcsController();
            var result = ideaRcsController.OpenIdeaProjectFromIdeaOpenModel(rootData.m_iom, "ProjectName", out OpenMessages messages);
            if (!result)
            {
                return false;
            }
            // The calculation runs once for the whole batch model; the results are then read for
            // each cross-section below.
            result = ideaRcsController.Calculate(null);
            if (!result)
            {
                return false;
            }
            foreach (var data in listAllData)
            {
                // Entries for extreme index above 0 and for non-critical combinations get null;
                // for extreme index above 0 the writer reads the result from the combination named
                // in m_resultDataCombiID.
                if (data.m_extremeInx > 0 || !data.m_isCriticalCombi)
                {
                    m_IdeaResultOnSection[data] = null;
                    continue;
                }
                // Each entry reads only its own cross-section from the batch result, found by
                // m_iomRcsCssID.
                var resultOnSection = ideaRcsController.GetResultOnSection(data.m_iomRcsCssID);
                if (resultOnSection == null)
                {
                    m_IdeaResultOnSection[data] = null;
                }
                else
                {
                    List<SectionConcreteCheckResult> list = new List<SectionConcreteCheckResult>();
                    list.Add(resultOnSection);
                    // Stored as a one-item list, the same shape the per-section path produces, so
                    // the writer handles both alike.
                    m_IdeaResultOnSection[data] = list;
                }
            }
            return true;
        }

        #endregion PrepareAllInOne

        /// <summary>
        /// Prepare IOM data, for each extreme in each section and each load combination relevant for this section fork the data (tasks)
        /// </summary>
        /// <param name="tasks">tasks prepared by the function</param>
        /// <returns>true if success</returns>
        public bool PrepareCalculationOnSections(out List<Task> tasks)
        {
            // Unlike the batch path, every section/combination pair gets its own full model and
            // its own task, and tasks created with immediate start run in parallel.
            tasks = new List<Task>();
            var sectionsData = XEP_EmdDir.GetPlaceFile().GetSectionsData();
            if (!sectionsData.Any())
            {
                return false;
            }
            var loadCombiesData = XEP_EmdDir.GetData().LoadFile.GetLoad();
            if (!loadCombiesData.Any())
            {
                return false;
            }
            m_IdeaResultOnSection.Clear();
            for (int sectionIdx = 0; sectionIdx < sectionsData.Count(); sectionIdx++)
            {
                // Fetched again for every section because the inner loop empties the list as it
                // goes.
                loadCombiesData = XEP_EmdDir.GetData().LoadFile.GetLoad();
                while (loadCombiesData.Count() > 0)
                {
                    var combiData = loadCombiesData[0];
                    loadCombiesData.Remove(combiData);
                    //sectionIdx is the idx in m_sectionsData, not the real section identification number in m_sectionsData
                    var data = PrepareCalculationOnSection(sectionIdx, combiData);
                    if (data != null)
                    {
                        // Merging is also switched off while IOM files are written, so every
                        // combination gets its own model file.
                        if (data.m_isCriticalCombi && !m_writeIOMandResults && !KeepAllCombiAsSeparateCalculation && (loadCombiesData.Count > 0))
                        {
                            var dataWithSameInitials = CreateDataWithSameInitials(loadCombiesData, combiData, data);
                            if (dataWithSameInitials != null)
                            {
                                foreach (var data2 in dataWithSameInitials)
                                {
                                    // Merged copies get their own tasks; each copy holds its own
                                    // extreme loads, set by CreateDataWithSameInitials.
                                    AddCalculationTask(tasks, data2);
                                }
                            }
                        }
                        AddCalculationTask(tasks, data);

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// If in the combi there no initial force or zero forces do not need to calculate 
        /// create new data with 
        /// </summary>
        private List<XEP_MappingCurrentData> CreateDataWithSameInitials(List<IXEP_EmdLoadCombiData> loadCombiData,
            IXEP_EmdLoadCombiData currentCombi, XEP_MappingCurrentData currentData)
        {
            // The argument -1 is passed unchanged to GetInternalForces; the forces are matched to
            // combinations by ID.
            List<IXEP_EmdInternalForcesData> internalForcesData = XEP_EmdDir.GetData().InternalForcesFile.GetInternalForces(-1);
            IXEP_EmdInternalForcesData currentForceCombi = internalForcesData.FirstOrDefault((intForce) => intForce.ID == currentCombi.ID);
            if (currentForceCombi == null)
            {
                return null;
            }

            // Only the sub-combination named "Initial" is compared, so combinations without it are
            // never merged.
            var combiInput = currentForceCombi.InternalForceSubCombiData.Where((intf) => intf.Name == "Initial").FirstOrDefault();
            if (combiInput == null)
            {
                return null;
            }
            List<XEP_MappingCurrentData> list = new List<XEP_MappingCurrentData>();
            // Candidates are other critical combinations whose initial forces match the current
            // one within CompareForces' tolerance.
            List<IXEP_EmdInternalForcesData> sameInitialsData = internalForcesData.Where((intForce) => intForce.ID != currentCombi.ID &&
                    intForce.IsCritical == 1 &&
                    CompareForces(combiInput, intForce.InternalForceSubCombiData.Where((intf) => intf.Name == "Initial").FirstOrDefault())).ToList();

            if (sameInitialsData.Count > 0)
            {
                foreach (var sameInitForce in sameInitialsData)
                {
                    // A match only counts if its combination is still waiting in the caller's
                    // list; ones already processed or removed are skipped.
                    var sameCombi = loadCombiData.Where((c) => c.ID == sameInitForce.ID).FirstOrDefault();
                    if (sameCombi == null)
                    {
                        continue;
                    }
                    // The copy reuses the current data and gets the other combination; re-running
                    // XEP_ExtremeInputLoad on it sets the extreme loads for that combination.
                    var data2 = currentData.CopyForSameCombi(sameCombi);
                    XEP_ExtremeInputLoad extreme = new XEP_ExtremeInputLoad();
                    extreme.Run(data2);

                    // Removing it here stops the caller's loop from preparing it again for this
                    // section.
                    loadCombiData.Remove(sameCombi);
                    list.Add(data2);
                }
            }

            // An empty list means nothing matched; null means the current combination has no
            // forces entry or no "Initial" part.
            return list;
        }


        /// <summary>
        /// Per-section task body: writes exactly one dictionary entry for its data on every path,
        /// null when skipped or failed.
        /// </summary>
        private void RunIdeaCalculation(XEP_MappingCurrentData mapCrtData)
        {
            // No model, no prestressing reinforcement, a non-critical combination or an extreme
            // index above 0 all skip the IDEA call.
            if (mapCrtData.m_iom == null || mapCrtData.m_noPrestressReinfInSection || !mapCrtData.m_isCriticalCombi || mapCrtData.m_extremeInx > 0)
            {
                m_IdeaResultOnSection[mapCrtData] = null;
                return;
            }
            var rcsController = new IdeaRcsController();
            var result = rcsController.OpenIdeaProjectFromIdeaOpenModel(mapCrtData.m_iom, "ProjectName", out OpenMessages messages);
            if (!result)
            {
                m_IdeaResultOnSection[mapCrtData] = null;
                return;
            }

            result = rcsController.Calculate(null);
            if (!result)
            {
                m_IdeaResultOnSection[mapCrtData] = null;
                return;
            }

            // With null passed, the returned list is stored as it is.
            var resultOnSection = rcsController.GetResultOnSection(null);
            m_IdeaResultOnSection[mapCrtData] = resultOnSection;
        }

        #region Prepare IDEA input model - IOM
        /// <summary>
        /// Per-section overload: tasks are either started now or left unstarted for
        /// RunIdeaCalculations to start.
        /// </summary>
        private void AddCalculationTask(List<Task> tasks, XEP_MappingCurrentData data)
        {
            if (m_runTasksImmediatelly)
            {
                tasks.Add(Task.Factory.StartNew(() => RunIdeaCalculation(data)));
            }
            else
            {
                tasks.Add(new Task(() => RunIdeaCalculation(data)));
            }
        }
        private XEP_MappingCurrentData PrepareCalculationOnSection(int sectionIdx, IXEP_EmdLoadCombiData loadCombiData)
        {
            XEP_MappingCurrentData data = new XEP_MappingCurrentData();
            // All fields are set before the -1 check, but the data is thrown away on -1, so that
            // section/combination gets no dictionary entry and is written as empty.
            data.m_sectionID = XEP_EmdDir.SetCurrentSectionAndGetRealForBeam(sectionIdx);
            data.m_origSectionID = sectionIdx;
            data.m_loadCombiData = loadCombiData;
            data.m_check = m_checkType;
            if (data.m_sectionID == -1)
            {
                return null;
            }
            // The section data must be prepared before FillIOMModel, since the mappings read the
            // current section from XEP_EmdDir.
            XEP_EmdDir.PrepareDataForSection(sectionIdx);
            FillIOMModel(data);
            return data;
        }

        private XEP_MappingCurrentData PrepareCalculationOnSection(int sectionIdx, IXEP_EmdLoadCombiData loadCombiData,
            XEP_MappingCurrentData rootData)
        {
            XEP_MappingCurrentData data = new XEP_MappingCurrentData();
            data.m_sectionID = XEP_EmdDir.SetCurrentSectionAndGetRealForBeam(sectionIdx);
            data.m_origSectionID = sectionIdx;
            data.m_loadCombiData = loadCombiData;
            data.m_check = m_checkType;
            // Shares the root's model and check member, so every section of the batch is mapped
            // into one IOM.
            data.m_iom = rootData.m_iom;
            data.m_checkMember = rootData.m_checkMember;
            if (data.m_sectionID == -1)
            {
                return null;
            }
            XEP_EmdDir.PrepareDataForSection(sectionIdx);
            FillCssDataToIOMModel(data);
            return data;
        }

        /// <summary>
        /// Starts tasks that were created unstarted, one after another on this thread when
        /// m_runTaskSynchronously is set, otherwise in the background, then waits for all of them.
        /// </summary>
        private bool RunIdeaCalculations(List<Task> tasks)
        {
            if (!m_runTasksImmediatelly)
            {
                foreach (var task in tasks)
                {
                    if (m_runTaskSynchronously)
                    {
                        task.RunSynchronously();
                    }
                    else
                    {
                        task.Start();
                    }

                }
            }
            try
            {
                // WaitAll also waits for any tasks that started during preparation; any faulted
                // task makes this method return false.
                Task.WaitAll(tasks.ToArray());
            }
            catch (AggregateException ae)
            {
                foreach (var e in ae.Flatten().InnerExceptions)
                {
                    String str = e.Message;
                }
                return false;
            }
            return true;
            
        }
     

        private void LoadEMDData()
        {
            // Every later call to XEP_EmdDir.GetData and GetPlaceFile relies on this load having
            // run first.
            XEP_EmdDir.Instance.CreateParallel(m_emdDirPath);
        }

        private bool IsCriticalCombi(IXEP_EmdLoadCombiData loadCombiData)
        {
            // AllowAllCombinations makes every combination critical, including the null
            // combination of a batch root.
            if (AllowAllCombinations)
            {
                return true;
            }
            if (loadCombiData == null)
            {
                return false;
            }
            // A combination is critical when its internal-force entry with the same ID has a
            // nonzero IsCritical; a missing entry or an empty list counts as not critical.
            List<IXEP_EmdInternalForcesData> internalForcesData = XEP_EmdDir.GetData().InternalForcesFile.GetInternalForces(-1);
            if (!internalForcesData.Any())
            {
                return false;
            }
            IXEP_EmdInternalForcesData combiData = internalForcesData.FirstOrDefault((intForce) => intForce.ID == loadCombiData.ID);
            if (combiData == null)
            {
                return false;
            }
            return combiData.IsCritical != 0;
        }
        private void FillIOMModel(XEP_MappingCurrentData mapCrtData)
        {
            // A full model is common data, then cross-section data, then the optional debug file,
            // in that order.
            FillCommonDataIOMModel(mapCrtData);
            FillCssDataToIOMModel(mapCrtData);
            WriteIOMInputFile(mapCrtData);
        }

        private void FillCommonDataIOMModel(XEP_MappingCurrentData mapCrtData)
        {
            if (XEP_EmdDir.GetData() == null)
            {
                return;
            }
            // ResetData runs before the critical check, so a non-critical combination still leaves
            // freshly reset data.
            mapCrtData.ResetData();
            mapCrtData.m_isCriticalCombi = IsCriticalCombi(mapCrtData.m_loadCombiData);
            //we have to go through all combi only if the combi is critical. Due compatibility reason we write IOM also for not critical ones.
            if (!mapCrtData.m_isCriticalCombi && mapCrtData.m_loadCombiData != null)
            {
                // Non-critical combinations stop here with no materials, while a batch root with
                // no combination carries on.
                return;
            }
            // These mappings run in this order on the same data object and write into its model.
            var concreteMat = new XEP_ConcreteMaterialMapping();
            concreteMat.Run(mapCrtData);
            var reinfMat = new XEP_ReinforcementMaterialMapping();
            reinfMat.Run(mapCrtData);
            var prestressMat = new XEP_PrestressMaterialMapping();
            prestressMat.Run(mapCrtData);
            var member1dMat = new XEP_CheckMember1DMapping();
            member1dMat.Run(mapCrtData);
            var setupMat = new XEP_SetupMapping();
            setupMat.Run(mapCrtData);
            var concreteMemberType = new XEP_ConcreteMemberDataFromSetupMapping();
            concreteMemberType.Run(mapCrtData);
         }
        private void FillCssDataToIOMModel(XEP_MappingCurrentData mapCrtData)
        {
            if (XEP_EmdDir.GetData() == null)
            {
                return;
            }
            // Batch members skip FillCommonDataIOMModel, so their critical flag is set here.
            mapCrtData.m_isCriticalCombi = IsCriticalCombi(mapCrtData.m_loadCombiData);
            //we have to go through all combi only if the combi is critical. Due compatibility reason we write IOM also for not critical ones.
            if (!mapCrtData.m_isCriticalCombi)
            {
                // Non-critical combinations get no cross-section, tendon or load data and are
                // later written as empty results.
                return;
            }

            var stagedCheckSection = new XEP_StagedCheckSectionMapping();
            stagedCheckSection.Run(mapCrtData);
            var crossSection = new XEP_CrossSectionMapping();
            crossSection.Run(mapCrtData);
            var reinforcementSection = new XEP_ReinforcementMapping();
            reinforcementSection.Run(mapCrtData);
            var stagesLoading = new XEP_StagesLoadingMapping();
            stagesLoading.Run(mapCrtData);
            var tendon = new XEP_TendonMapping();
            tendon.Run(mapCrtData);
            var tendonStress = new XEP_TendonStressMapping();
            tendonStress.Run(mapCrtData);
            var extremeInputLoad = new XEP_ExtremeInputLoad();
            // XEP_ExtremeInputLoad runs last, after stages, tendons and stresses have been mapped.
            extremeInputLoad.Run(mapCrtData);
            
        }
        #endregion Prepare IDEA input model - IOM

        #region Check result write

        private String ToESAString(string Value)
        {
            // Prepare quotated string for esa format
            String resultString = "\"" + Value.Replace("\"", "\\\"") + "\"";
            return resultString;
        }

        private void WriteCheckResults()
        {
            // Without a check-result definition for the check type, no result file is written and
            // the old one stays.
            var checkResult = new XEP_CheckResultsProvider().GetCheckResult(m_checkType);
            if (checkResult == null)
            {
                return;
            }

            string resultFileName = GetResultFile();
            // The writer below also overwrites the file, so the result holds only this run's
            // lines.
            DeleteFileIfExist(resultFileName);

            IEnumerable<IXEP_EmdSectionData> sectionsData = XEP_EmdDir.GetPlaceFile().GetSectionsData();

            List<IXEP_EmdLoadCombiData> loadCombiData = XEP_EmdDir.GetData().LoadFile.GetLoad();

            using (StreamWriter writer = new StreamWriter(resultFileName, false, Encoding.Unicode))
            {
                // Writes one line for every section and every load combination, whether or not it
                // was calculated.
                foreach (var section in sectionsData)
                {
                    foreach (var combi in loadCombiData)
                    {
                        // Matched by m_origSectionID against section.ID and by combination ID;
                        // when nothing matches, the default pair has a null Key and an empty
                        // result is written.
                        var mappingAndResultOnSection = m_IdeaResultOnSection.Where((res) => res.Key.m_origSectionID == section.ID && 
                                                                                        res.Key.m_loadCombiData.ID == combi.ID).FirstOrDefault();
                        if(mappingAndResultOnSection.Key == null)
                        {
                            SectionResult result = checkResult.CheckResultCount.CreateEmptyResult();
                            WriteCheckResults(writer, section.ID, combi.ID, result);
                            continue;
                        }
                        // Sections without prestressing reinforcement get an error result carrying
                        // NoPrestressingReinfEWN instead of values.
                        if (mappingAndResultOnSection.Key.m_noPrestressReinfInSection)
                        {
                            var ewnIds = new List<Guid>();
                            ewnIds.Add(XEP_EWNProvider.NoPrestressingReinfEWN);
                            var checkResult2 = new XEP_CheckResultsProvider().GetCheckResult(m_checkType);
                            var result = checkResult2.ErrorResultForSectionCombi(ewnIds);
                            WriteCheckResults(writer, section.ID, combi.ID, result);
                            continue;
                        }

                        // A non-critical entry, or an extreme-index-0 entry whose calculation
                        // returned nothing, gets an empty result.
                        if (!mappingAndResultOnSection.Key.m_isCriticalCombi ||
                            (mappingAndResultOnSection.Value == null && mappingAndResultOnSection.Key.m_extremeInx == 0))
                        {
                            SectionResult result = checkResult.CheckResultCount.CreateEmptyResult();
                            WriteCheckResults(writer, section.ID, combi.ID, result);
                            continue;
                        }

                        SectionConcreteCheckResult concreteSectResult = null;
                        // Entries with an extreme index above 0 were not calculated and read their
                        // extreme from the result stored for m_resultDataCombiID on the same
                        // section.
                        if (mappingAndResultOnSection.Key.m_extremeInx>0)
                        {
                            var auxilaryCombiMapData = m_IdeaResultOnSection.Where((res) => res.Key.m_origSectionID == section.ID && res.Key.m_loadCombiData.ID == 
                                       mappingAndResultOnSection.Key.m_resultDataCombiID).FirstOrDefault();
                            // A missing or empty list for the referenced combination gives an
                            // empty result.
                            if (auxilaryCombiMapData.Value == null || auxilaryCombiMapData.Value.Count == 0 || auxilaryCombiMapData.Value[0] == null ||
                                (auxilaryCombiMapData.Value[0].ExtremeResults.Count<= mappingAndResultOnSection.Key.m_extremeInx))
                            {
                                WriteCheckResults(writer, section.ID, combi.ID, checkResult.CheckResultCount.CreateEmptyResult());
                                continue;
                            }
                            concreteSectResult = auxilaryCombiMapData.Value.FirstOrDefault();

                        }
                        else
                        {
                            concreteSectResult = mappingAndResultOnSection.Value.FirstOrDefault();
                        }


                        if(concreteSectResult == null)
                        {
                            WriteCheckResults(writer, section.ID, combi.ID, checkResult.CheckResultCount.CreateEmptyResult());
                            continue;
                        }
                        // Debug copy of just the selected extreme; does nothing unless
                        // m_writeIOMandResults is set.
                        WriteIdeaCalculationResults(concreteSectResult, mappingAndResultOnSection.Key.m_extremeInx, section.ID, combi.ID);

                        List<ConcreteCheckResults> extremeResultsOneCombi = new List<ConcreteCheckResults>();
                        // Only the extreme at m_extremeInx is evaluated for this combination; with
                        // index 0 this is the first extreme of its own calculation.
                        extremeResultsOneCombi.Add(concreteSectResult.ExtremeResults[mappingAndResultOnSection.Key.m_extremeInx]);
                        // Beam sections are evaluated with the data of the beam's real section,
                        // but the line is still written under the original section ID.
                        int beamSection = XEP_EmdDir.SetCurrentSectionAndGetRealForBeam((int)section.ID);
                        IXEP_EmdSectionData sectionData;
                        //need to rewrite result to 1st section in the beam
                        if (beamSection != section.ID)
                        {
                            // If the real section ID is not in the place file, sectionData is null
                            // and is passed on as null.
                            sectionData = XEP_EmdDir.GetData().PlaceFile.GetSectionsData().FirstOrDefault(sect => sect.ID == beamSection);
                        }
                        else
                        {
                            sectionData = section;
                        }
                        SectionResult result2 = checkResult.CalculateResultForSectionCombi(sectionData, combi, extremeResultsOneCombi);
                        WriteCheckResults(writer, section.ID, combi.ID, result2);

                    }
                }
                writer.Close();
            }
        }
        private void WriteResultErrors(List<Guid> ewnIds)
        {
            // A call with no error codes writes nothing and leaves any old result file in place.
            if (ewnIds == null || !ewnIds.Any())
            {
                return;
            }

            var checkResult = new XEP_CheckResultsProvider().GetCheckResult(m_checkType);
            if (checkResult == null)
            {
                return;
            }

            string resultFileName = GetResultFile();
            DeleteFileIfExist(resultFileName);

            IEnumerable<IXEP_EmdSectionData> sectionsData = XEP_EmdDir.GetPlaceFile().GetSectionsData();

            List<IXEP_EmdLoadCombiData> loadCombiData = XEP_EmdDir.GetData().LoadFile.GetLoad();

            using (StreamWriter writer = new StreamWriter(resultFileName, false, Encoding.Unicode))
            {
                foreach (var section in sectionsData)
                {
                    foreach (var combi in loadCombiData)
                    {
                        // Every section/combination pair gets the same error result built from the
                        // given codes.
                        WriteCheckResults(writer, section.ID, combi.ID, checkResult.ErrorResultForSectionCombi(ewnIds));
                    }
                }
            }
        }
        private void WriteCheckResults(StreamWriter writer, long sectionID, long combiID, SectionResult result)
        {
            // Example: section 3, combination 7, values 0.5 and 1.2, string "ok" and no codes give
            // (:Res :S 3 :C 7 :V 0.5;1.2; :VS "ok"; :EWN ; ). The decimal format follows the
            // writing thread's culture.
            string values = String.Join(";", result.doubleValues);
            var stringValues = String.Join(";", result.stringValues.Select((T) => ToESAString(T)));
            string ewn = String.Join(";", result.EWNCodes);
            var lineToWrite = String.Format("(:Res :S {0} :C {1} :V {2}; :VS {3}; :EWN {4}; )", sectionID, combiID, values, stringValues, ewn);
            writer.WriteLine(lineToWrite);
        }


        #endregion Check result write

        private bool CheckCanBePerformed(out List<Guid> ewnIds)
        {
            ewnIds = new List<Guid>();
            // Error message data is set up before any code is added, including when the check
            // passes.
            XEP_EWNProvider.Instance.InitEWNData();
            // Returns after the first failing condition, so only one error code is ever reported.
            if (XEP_EmdDir.GetData().CrossSectionFile.GetFormCode() == 300)
            {
                ewnIds.Add(XEP_EWNProvider.NumericalCSSNotSupportedEWN);
                return false;
            }
            // If the member type from the EMD data maps to ConcreteMemberType.Null, the check is
            // refused.
            if (XEP_ConcreteMemberDataFromSetupMapping.MemberTypeFromEmd() == ConcreteMemberType.Null)
            {
                ewnIds.Add(XEP_EWNProvider.MemberTypeNotSupportedEWN);
                return false;
            }
            return true;
        }


        #region Write input and calculation result - mainly for debug purpose
        private void WriteIOMInputFile(XEP_MappingCurrentData mapCrtData)
        {
            if (!m_writeIOMandResults)
            {
                return;
            }
            //debug input IOMModel
            string iomFileName = GetIomFileName(mapCrtData.m_origSectionID, mapCrtData.m_loadCombiData.ID);
            DeleteFileIfExist(iomFileName);
            mapCrtData.m_iom.SaveToXmlFile(iomFileName);
        }

        private void WriteIdeaCalculationResults(IdeaRcsController rcsController, long sectionIdx, long combiIdx)
        {
            if (!m_writeIOMandResults)
            {
                return;
            }

            //debug result 
            string resFileName = GetIdeaCalcResultFileName(sectionIdx, combiIdx);
            DeleteFileIfExist(resFileName);
            rcsController.GetResultOnSectionXML(null, GetIdeaCalcResultFileName(sectionIdx, combiIdx));
        }
        private void WriteIdeaCalculationResults(SectionConcreteCheckResult result, int extremeInx, long sectionIdx, long combiIdx)
        {
            if (!m_writeIOMandResults)
            {
                return;
            }

            //debug result 
            string resFileName = GetIdeaCalcResultFileName(sectionIdx, combiIdx);
            DeleteFileIfExist(resFileName);
            // Wraps a copy that keeps the section ID and only the chosen extreme, so the file
            // shows what was actually evaluated.
            var resltList = new List<SectionConcreteCheckResult>();
            SectionConcreteCheckResult sectResult = new SectionConcreteCheckResult();
            sectResult.SectionId = result.SectionId;
            sectResult.ExtremeResults.Add(result.ExtremeResults[extremeInx]);
            resltList.Add(sectResult);
            Stream stream = null;
            XmlWriter writer = null;
            try
            {
                XmlSerializer cabSerializer = new XmlSerializer(resltList.GetType());
                stream = new FileStream(resFileName, FileMode.Create);
                writer = new XmlTextWriter(stream, Encoding.Unicode);
                // Serialized as UTF-16 XML; any exception is caught and ignored, so result writing
                // carries on and at most a partial file is left.
                cabSerializer.Serialize(writer, resltList);
            }
            catch
            {
            }
            finally
            {
                // Closed in this order whether or not serialization threw.
                if (writer != null)
                {
                    writer.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        #endregion Write input and calculation result

        public string GetIomFileName(long sectionIdx, long combiIdx)
        {
            // For a directory named Model and section 4, combination 12, this gives
            // Model\IOM_Model_section_4_combi_12.xml inside that directory.
            return m_emdDirPath + "\\" + "IOM_" + System.IO.Path.GetFileName(m_emdDirPath) + "_section_" + sectionIdx + "_combi_" + combiIdx + ".xml"; // IOM = input model
        }
        public string GetIdeaCalcResultFileName(long sectionIdx, long combiIdx)
        {
            // Same pattern without the IOM_ prefix, ending in _Idea_Results.xml.
            return m_emdDirPath + "\\" + System.IO.Path.GetFileName(m_emdDirPath) + "_section_" + sectionIdx + "_combi_" + combiIdx + "_Idea_Results.xml";
        }

        public string GetResultFile()
        {
            // One result file per directory, named after the directory's last part with the
            // .results extension.
            return m_emdDirPath + "\\" + System.IO.Path.GetFileName(m_emdDirPath) + ".results";
        }

        private void DeleteFileIfExist(string fileName)
        {
            // Lets each writer start from a missing file; a locked file makes File.Delete throw.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }
    }
}
