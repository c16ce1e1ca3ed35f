/*
 * Defines the mesh and cutting-pattern task types. MeshTask is built either from the model's mesh
 * settings, optionally linking itself into the shared auto-refinement settings, or by wrapping a
 * CuttingPatternTask, whose id, index and guid it reuses. CuttingPatternTask reads one XML
 * cutting-pattern group into either plain or optimized pattern entries. It collects every
 * validation problem into one message and throws once at the end. Static helpers give the folder
 * names used for a pattern's working files.
 */
using Newtonsoft.Json;
using SolverM;
using SolverMc;
using SolverMi;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Windows;

namespace SolverM {
    public partial class VelkaData {
        [Serializable]
        public class MeshTask : Task {
            /// <summary>
            /// Stays null unless the task was created with autoMeshRefinement.
            /// </summary>
            public VelkaData.MeshSettings.Refinement.AutoMeshRefinement adaptiveMesh { get; private set; }
            public CuttingPatternTask patternTask { get; private set; }

            /// <summary>
            /// With autoMeshRefinement, the refinement settings object held by VD is stored and
            /// changed in place: it records this task's guid and id as mesh_task and appends that
            /// pair to its slave_tasks list.
            /// </summary>
            public MeshTask(int taskId, VelkaData VD, int index, bool autoMeshRefinement) : base(taskId, index, e_task.Mesh) {
                if (autoMeshRefinement) {
                    // The null-conditional chain yields null if meshSettings, refinement or
                    // auto_mesh_refinement is missing, and any of these gives the same error.
                    if ((VD.meshSettings?.refinement?.auto_mesh_refinement) is null)
                        throw new Exception("Auto adaptive mesh task id: " + taskId + " requires refinement parameters.");
                    adaptiveMesh = VD.meshSettings.refinement.auto_mesh_refinement;
                    adaptiveMesh.mesh_task = (this.guid, taskId);
                    adaptiveMesh.slave_tasks.Add(adaptiveMesh.mesh_task);
                }
            }

            // cuttingpattern
            public MeshTask(CuttingPatternTask patternTask) : base(patternTask.id, patternTask.ix, e_task.Mesh) {
                // The mesh task takes the pattern task's guid, so both tasks share one guid.
                this.patternTask = patternTask;
                SetGuid(this.patternTask.guid);
            }
        }


        [Serializable]
        public class CuttingPatternTask : Task {
            /// <summary>
            /// Null when the XML group does not specify an analysis.
            /// </summary>
            public int? fromAnalysisId { get; private set; }
            public int groupId { get; private set; }
            /// <summary>
            /// Each entry holds the pattern id with its line ids and surface ids; the constructor
            /// reports an error if either list is empty.
            /// </summary>
            public List<(int iline, List<int> jlines, List<int> isurfs)> pattern { get; private set; } = new List<(int, List<int>, List<int>)>();
            /// <summary>
            /// Each entry holds a pattern id and a single line id; a group may hold at most one,
            /// and only when it has no plain patterns.
            /// </summary>
            public List<(int passId, int line)> optimized_pattern { get; private set; } = new List<(int passId, int line)>();

            /// <summary>
            /// Validation problems are appended to errMsg and thrown together after all checks, so
            /// one exception lists them all; an unsupported pattern element throws at once instead.
            /// </summary>
            public CuttingPatternTask(int taskId, VelkaData VD, int index, SolverMi.XML.cutting_patterns_group_base cpgb) : base(taskId, index, e_task.CuttingPattern) {
                string errMsg = string.Empty;

                if (cpgb.analysisSpecified)
                    fromAnalysisId = ConvertUint(cpgb.analysis);

                groupId = ConvertUint(cpgb.id);
                for (int i = 0; i < cpgb.cutting_pattern.Count(); i++) {
                    switch (cpgb.cutting_pattern[i]) {
                        case cutting_pattern_I cpI:
                            pattern.Add(new(ConvertUint(cpI.id), ConvertUintArrayToList(cpI.lines), ConvertUintArrayToList(cpI.surfaces)));
                            if (pattern.Last().jlines.Count < 1)
                                errMsg += string.Format("Number of lines in CuttingPattern id:{0} is 0.", cpI.id) + Environment.NewLine;
                            if (pattern.Last().isurfs.Count < 1)
                                errMsg += string.Format("Number of surfaces in CuttingPattern id:{0} is 0.", cpI.id) + Environment.NewLine;
                            break;

                        case optimized_cutting_pattern_II cpII:
                            optimized_pattern.Add(new(ConvertUint(cpII.id), ConvertUint(cpII.line)));
                            // A line reference below 1 is reported as wrong.
                            if (optimized_pattern.Last().line < 1)
                                errMsg += string.Format("Wrong line reference in CuttingPattern id:{0}.", cpII.id) + Environment.NewLine;
                            break;

                        default:
                            throw new NotImplementedException("This object loading is not implemented:" + cpgb.ToString());
                    }
                }

                // For example, two optimized entries trigger this message, and one optimized plus
                // one plain entry triggers the next one.
                if (optimized_pattern.Count > 1)
                    errMsg += string.Format("Maximum number of patterns for optimization (max. 1) exceeded in CuttingPatternGroup id:{0}.", cpgb.id) + Environment.NewLine;

                if (optimized_pattern.Count > 0 && pattern.Count > 0)
                    errMsg += string.Format("Task id:{0} CuttingPatternGroup id:{1} must contain either optimized or unoptimized patterns.", taskId, cpgb.id) + Environment.NewLine;

                // The group's guid text must parse; if it does not, an error is added and the
                // task's guid is not set from it.
                if (Guid.TryParse(cpgb.guid, out Guid guid_result))
                    SetGuid(guid_result);
                else
                    errMsg += string.Format("Wrong \"giud\" in CuttingPattern id:{0}, this guid:{1} cannot be parsed to the regular GUID", cpgb.id, cpgb.guid) + Environment.NewLine;

                if (!string.IsNullOrEmpty(errMsg))
                    throw new Exception(errMsg);
            }

            
            /// <summary>
            /// Combines the master folder with the guid text, giving one subfolder per pattern
            /// task.
            /// </summary>
            public static string GetRootWorkingFolder(string masterWorkingFolder, string guidStr) {
                return System.IO.Path.Combine(masterWorkingFolder, guidStr);
            }


            public static string GetInternalCalculationFolderName() {
                return "calc";
            }


            
        }
    }
}
