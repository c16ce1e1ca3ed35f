/*
 * Base class for every schedulable task of VelkaData. Each task carries its input id, an index, a
 * kind, a Guid that identifies it in other tasks' preList and postList sets, and the merge tuple
 * that subclasses such as AnalysisTask fill in. The static helpers switch on the concrete subclass
 * to build log-style descriptions and to pull out the id of the model entity the task works on.
 * They throw for any type they do not list, including a plain Task. ReorderPostList needs a Tasks
 * collection that can resolve every Guid in postList, and IsModification reads the VelkaData only
 * for analysis tasks.
 */
using Serilog.Sinks.File;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Windows;

namespace SolverM
{
    public partial class VelkaData
    {
        [Serializable]
        public class Task
        {
            /// <summary>
            /// Stays null until it is set through Merge_calc_set; AnalysisTask stores the tuple
            /// from its CreateTuple here.
            /// </summary>
            private (analysis_type, int, int?, int?, int?, Guid, Guid, (bool, int?, int?))? merge_calc_set;
            public int id { get; private set; }
            public int ix { get; private set; }
            /// <summary>
            /// Mutable count that ReorderPostList reads as the sort key for successors; this class
            /// never updates it.
            /// </summary>
            public int merge_calc_count { get; set; }
            public e_task type { get; private set; }
            /// <summary>
            /// Generated fresh in the constructor and replaceable through SetGuid. preList and
            /// postList store Guid values, so changing it after tasks are linked leaves the
            /// existing entries holding the previous value.
            /// </summary>
            public Guid guid { get; private set; }

            public (analysis_type, int, int?, int?, int?, Guid, Guid, (bool, int?, int?))? Merge_calc_set { get => merge_calc_set; set => merge_calc_set = value; }

            /// <summary>
            /// Declared readonly so that every lock taken on this task's preList_lock uses the same
            /// instance.
            /// </summary>
            public readonly object preList_lock = new object();
            /// <summary>
            /// preList and postList store task Guids rather than task objects; a Tasks collection
            /// turns them back into tasks, as ReorderPostList does through GetTask.
            /// </summary>
            public HashSet<Guid> preList = new HashSet<Guid>();
            public HashSet<Guid> postList = new HashSet<Guid>();

            public Task(int id, int index, e_task type)
            {
                this.id = id;
                this.ix = index;
                this.type = type;
                guid = Guid.NewGuid();
            }

            public void SetGuid(Guid guid)
            {
                this.guid = guid;
            }

            public int GetTaskId()
            {
                return id;
            }

            /// <summary>
            /// Describes a group of tasks in one string. The kind name is written only for the
            /// first element, and later elements add just their identifiers. Example: two analysis
            /// tasks with ids 3 and 5 and tags A and B give "Analysis 3 (A) 5 (B)". An empty list
            /// gives an empty string.
            /// </summary>
            public static string GetTypeAndId(List<Task> t)
            {
                string str = "";
                for (int i = 0; i < t.Count; i++)
                {
                    switch (t[i])
                    {
                        case MeshTask mtt:
                            {
                                if (i == 0)
                                {
                                    str += "Mesh";
                                    // The word pasternak appears only for the first mesh task,
                                    // whereas every mesh task that has a pattern task adds that
                                    // task's Guid.
                                    if (mtt.patternTask != null)
                                    {
                                        str += " pasternak";
                                    }
                                }
                                if (mtt.patternTask != null)
                                {
                                    str += " " + mtt.patternTask.guid.ToString();
                                }
                                continue;
                            }
                        case AnalysisTask aat:
                            {
                                if (i == 0)
                                {
                                    str += "Analysis";
                                }
                                str += $" {aat.analysis.id} ({aat.analysis.tag})";
                                continue;
                            }
                        case SectionTask st:
                            {
                                if (i == 0)
                                {
                                    str += "Section";
                                }
                                str += $" {st.sectionGeometry.id}";
                                continue;
                            }
                        case DiscontinuityTask dt:
                            {
                                if (i == 0)
                                {
                                    str += "Discontinuity";
                                }
                                str += $" {dt.discontinuity.id}";
                                continue;
                            }
                        case CuttingPatternTask ctt:
                            {
                                if (i == 0)
                                {
                                    str += "CuttingPatterns";
                                }
                                str += $" {ctt.groupId} {ctt.guid.ToString()}";
                                continue;
                            }
                        case TransMatricesTask tmt:
                            {
                                if (i == 0)
                                {
                                    // Transformation matrix tasks add no identifier, so a group of
                                    // them produces just the name once.
                                    str += "Trans. matrices";
                                }
                                continue;
                            }
                        case NodalConstraintsTask nct:
                            {
                                if (i == 0)
                                {
                                    str += "Nodal constraint";
                                }
                                str += $" {nct.nodal_constraint.id}";
                                continue;
                            }
                        case CurveFittingTask cft:
                            {
                                if (i == 0)
                                {
                                    str += "Curve fitting";
                                }
                                str += $" {cft.fittingFunction.guid}";
                                continue;
                            }
                        case MinCurvatureTask mct:
                            {
                                if (i == 0)
                                {
                                    str += "Min Curvature";
                                }
                                str += $" {mct.guid}";
                                continue;
                            }
                        case CleanTask ct:
                            {
                                if (i == 0)
                                {
                                    str += "Clean Task";
                                }
                                str += " " + ct.clean.ToString();
                                continue;
                            }
                        default: throw new Exception("Unknown Task!");
                    }
                }
                return str;
            }

            /// <summary>
            /// Single-task form. Unlike the list form, it adds no pasternak marker for a mesh task,
            /// and it puts the name and identifier together itself.
            /// </summary>
            public static string GetTypeAndId(Task t)
            {
                string str = "";
                switch (t)
                {
                    case MeshTask mt:
                        {
                            str += "Mesh";
                            if (mt.patternTask != null)
                            {
                                str += " " + mt.patternTask.guid.ToString();
                            }
                            break;
                        }

                    case AnalysisTask at:
                        {
                            str += "Analysis " + at.analysis.id.ToString() + " (" + at.analysis.tag + ")";
                            break;
                        }
                    case SectionTask st:
                        {
                            str += "Section " + st.sectionGeometry.id.ToString();
                            break;
                        }
                    case DiscontinuityTask d:
                        {
                            str += "Discontinuity " + d.discontinuity.id.ToString();
                            break;
                        }
                    case CuttingPatternTask ct:
                        {
                            str += $"CuttingPatterns {ct.groupId} {ct.guid.ToString()}";
                            break;
                        }
                    case TransMatricesTask tmt:
                        {
                            str += $"Trans. matrices";
                            break;
                        }
                    case NodalConstraintsTask nct:
                        {
                            str += $"Nodal constraint {nct.nodal_constraint.id}";
                            break;
                        }
                    case CurveFittingTask cft:
                        {
                            str += $"Curve fitting {cft.fittingFunction.guid}";
                            break;
                        }
                    case MinCurvatureTask mct:
                        {
                            str += $"Min curvature {mct.guid}";
                            break;
                        }
                    case CleanTask clt:
                        {
                            str += $"Clean task {clt.clean}";
                            break;
                        }
                    default: throw new Exception("Unknown Task!");
                }
                return str;
            }

            public string GetTypeAndId()
            {
                return GetTypeAndId(this);
            }

            /// <summary>
            /// Returns the id of the entity behind the task: the analysis, section geometry,
            /// discontinuity, nodal constraint, or the model of a min curvature task. Mesh, cutting
            /// pattern, transformation matrix, curve fitting and clean tasks have no such id and
            /// give null; unlisted types throw.
            /// </summary>
            public static int? GetInternalId(Task t)
            {
                int? id = null;
                switch (t)
                {
                    case MeshTask _:
                    case CuttingPatternTask _:
                        {
                            break;
                        }
                    case AnalysisTask at:
                        {
                            id = at.analysis.id;
                            break;
                        }
                    case SectionTask st:
                        {
                            id = st.sectionGeometry.id;
                            break;
                        }
                    case DiscontinuityTask d:
                        {
                            id = d.discontinuity.id;
                            break;
                        }
                    case NodalConstraintsTask ct:
                        {
                            id = ct.nodal_constraint.id;
                            break;
                        }
                    case TransMatricesTask _:
                    case CurveFittingTask _:
                        {
                            break;
                        }
                    case MinCurvatureTask mt:
                        {
                            id = mt.model.id;
                            break;
                        }
                    case CleanTask _:
                        {
                            break;
                        }
                    default: throw new Exception("Unknown Task!");
                }
                return id;
            }
            public int? GetInternalId()
            {
                return GetInternalId(this);
            }
            /// <summary>
            /// Vrací ID analýzy, pokud je úloha typu <c>AnalysisTask</c>. V opačném případě vrací <c>null</c>
            /// </summary>
            public int? GetAnalysisId()
            {
                int? id = null;
                if (this is AnalysisTask at)
                {
                    id = at.analysis.id;
                }
                return id;
            }

            /// <summary>
            /// Replaces postList with a new set built from the sorted list, so any reference to the
            /// old set held elsewhere keeps the old contents. tasks.GetTask must resolve every
            /// Guid, because each one is looked up for its merge_calc_count. An empty postList is
            /// left unchanged.
            /// </summary>
            public void ReorderPostList(Tasks tasks)
            {
                if (postList.Count > 0)
                {
                    //Setřídit postList podle merge_calc_count
                    postList = postList.ToList().OrderByDescending(x => tasks.GetTask(x).merge_calc_count).ToHashSet();
                }
            }
            /// <summary>
            /// For an analysis task, returns true when any of three conditions holds: it has a
            /// modification to apply, it has a Mesh dependency, or the model's materials are
            /// thermal. The double negation amounts to the OR of these three. vd.materials is read
            /// only when the first two are false. Every other task kind gives false.
            /// </summary>
            public bool IsModification(VelkaData vd)
            {
                bool modif = false;
                if (this is AnalysisTask at)
                {
                    modif = !(!at.analysis.ModificationToApply() && !at.analysis.dependency.Any(x => x.typ == Dependency.type.Mesh) && !vd.materials.isThermalMaterial);
                }else
                {
                    modif = false;
                }
                return modif;
            }
        }
    }
}
