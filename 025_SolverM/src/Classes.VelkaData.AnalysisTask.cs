/*
 * Wraps one analysis from the solver input as a schedulable task. The constructor resolves the
 * analysis by id from the VelkaData analyses and then derives a comparison tuple, which it stores
 * in Merge_calc_set. For static analyses the tuple collects the ids the analysis relies on
 * (settings, modification, finite element data, imperfection and dependency analyses) plus two
 * Guids. When any feature needs its own calculation, a newly generated Guid makes the tuple
 * unequal to every other task's tuple. Other analysis types get a null tuple;
 * GetResultExtFolderName maps the settings to a two-letter code, and ReloadAnalysis re-fetches the
 * analysis without rebuilding the tuple.
 */
using System;
using System.Linq;
using System.Runtime;
using System.Windows;
using Serilog.Sinks.File;
namespace SolverM
{
    public partial class VelkaData
    {
        [Serializable]
        public partial class AnalysisTask : Task
        {
            public Analysis analysis { get; private set; }


            /// <summary>
            /// The checked casts throw OverflowException when the XML task id or analysis id does
            /// not fit in an int, instead of wrapping to a wrong id. The analysis has to be
            /// resolved before CreateTuple runs, because the tuple is built from it.
            /// </summary>
            public AnalysisTask(SolverMi.XML.task_analysis task, VelkaData VD, int index) : base(checked((int)task.id), index, e_task.Analysis)
            {
                analysis = VD.analyses.GetAnalysisById(checked((int)task.analysis));

                Merge_calc_set = CreateTuple(analysis, VD);
            }

            /// <summary>
            /// Replaces the analysis with the instance currently registered under the same id in
            /// VD; Merge_calc_set keeps the value computed in the constructor.
            /// </summary>
            public void ReloadAnalysis(VelkaData VD)
            {
                analysis = VD.analyses.GetAnalysisById(analysis.id);
            }
            /// <summary>
            /// Returns null for any analysis whose type is not Static. The tuple holds, in order:
            /// the type, the settings id, the modification id, the finite element data id, the
            /// imperfection, the mesh-dependency Guid gr, the Guid rr, and the group (additional
            /// geostatic stress, GeotechnicStiffness dependency analysis id, ELF dependency
            /// analysis id). gr and rr start as Guid.Empty, so two tasks without those features
            /// compare equal on them.
            /// </summary>
            private static (analysis_type, int, int?, int?, int?, Guid, Guid, (bool, int?, int?))? CreateTuple(Analysis a, VelkaData vd)
            {
                (analysis_type, int, int?, int?, int?, Guid, Guid, (bool, int?, int?))? tuple = null;
                if (a.settings.GetAnalysisType() == analysis_type.Static)
                {
                    int? idm = null, imp = null, ige = null;
                    int? geo = null, elf = null;
                    Guid gr = Guid.Empty, rr = Guid.Empty;
                    bool ags = false;
                    if (a.modification != null)
                    {
                        idm = a.modification.id;
                    }
                    if (a.finiteElementData != null)
                    {
                        ige = a.finiteElementData.id;
                    }
                    if (a.imperfection != null)
                    {
                        imp = a.imperfection;
                    }
                    // Only the first GeotechnicStiffness dependency is used, and only the first
                    // analysis id in it; First() throws if that dependency lists no analyses.
                    int depi = a.dependency.FindIndex(x => x.typ == Dependency.type.GeotechnicStiffness);
                    if (depi > -1)
                    {
                        geo = a.dependency[depi].analysisId.First().Item1;
                    }
                    // Each of the following conditions overwrites rr with a new random Guid.
                    // Setting it several times has the same effect as setting it once: the tuple
                    // can no longer equal another task's.
                    if (a.reduction != null)
                    {
                        rr = Guid.NewGuid();
                    }
                    if (a.geotechnicalSettings != null)
                    {
                        switch (a.geotechnicalSettings)
                        {
                            case GeotechnicalAssignStiffnessSettings gas:
                                // A coefficient set counts only when a listed coefficient differs
                                // from 1; a null set, or all listed coefficients equal to 1,
                                // leaves rr unchanged.
                                if (gas.surface_coeficients != null && (gas.surface_coeficients.c1_x != 1 || gas.surface_coeficients.c1_y != 1 || gas.surface_coeficients.c1_z != 1 || gas.surface_coeficients.c2_x != 1 || gas.surface_coeficients.c2_y != 1))
                                {
                                    rr = Guid.NewGuid();
                                }
                                break;
                            case GeotechnicalPasternakSettings _:
                            case GeotechnicalSoilinSettings _:
                                rr = Guid.NewGuid();
                                break;
                        }
                    }
                    depi = a.dependency.FindIndex(x => x.typ == Dependency.type.Mesh);
                    if (depi > -1)
                    {
                        // The 16-byte buffer holds exactly one int (4 bytes, at offset 0) and one
                        // double (8 bytes, at offset 4), with the last 4 bytes left zero. So with
                        // a single mesh dependency entry, gr is deterministic, and two analyses
                        // that depend on the same entry get the same gr. With zero entries or
                        // several entries, gr is random.
                        if (a.dependency[depi].analysisId.Count == 1)
                        {
                            byte[] b = new byte[16];
                            int offset = 0;
                            foreach (var item in a.dependency[depi].analysisId)
                            {
                                Buffer.BlockCopy(BitConverter.GetBytes(item.Item1), 0, b, offset, sizeof(int));
                                offset += sizeof(int);
                                Buffer.BlockCopy(BitConverter.GetBytes(item.Item2), 0, b, offset, sizeof(double));
                                offset += sizeof(double);
                            }
                            gr = new Guid(b);
                        }
                        else
                        {
                            gr = Guid.NewGuid();
                        }
                    }
                    bool thermal_load = false;
                    // vd may be null, in which case the thermal check is skipped. thermal_load
                    // becomes true only when the materials are thermal and some load case of some
                    // load is a thermal load.
                    if (vd != null)
                    {
                        if (vd.materials.isThermalMaterial)
                        {
                            if (a.loads.Any(x => x.lc.Any(y => y.isThermalLoad)))
                            {
                                rr = Guid.NewGuid();
                                thermal_load = true;
                            }
                        }
                    }
                    // The save_each_increment and form_finding checks run only when no thermal
                    // load has already forced rr. The cast throws InvalidCastException if
                    // static-type settings are not a StaticAnalysis.
                    if (!thermal_load)
                    {
                        StaticAnalysis sa = (StaticAnalysis)a.settings;
                        if (sa.save_each_increment)
                        {
                            rr = Guid.NewGuid();
                        }
                        else if (sa.form_finding != null)
                        {
                            rr = Guid.NewGuid();
                        }
                    }
                    if (a.discontinuity.Count > 0)
                    {
                        rr = Guid.NewGuid();
                    }
                    if (a.dependency.Any(x => x.typ == Dependency.type.All))
                    {
                        rr = Guid.NewGuid();
                    }
                    if (a.timeDependent != null)
                    {
                        rr = Guid.NewGuid();
                    }
                    // ELF is looked up the same way as geotechnic stiffness: the first ELF
                    // dependency, then its first analysis id.
                    depi = a.dependency.FindIndex(x => x.typ == Dependency.type.ELF);
                    if (depi > -1)
                    {
                        elf = a.dependency[depi].analysisId.First().Item1;
                    }
                    if (a.additionalGeostaticStress)
                    {
                        ags = true;
                    }
                    if (a.dependency.Any(x => x.typ == Dependency.type.AE))
                    {
                        rr = Guid.NewGuid();
                    }
                    // Example: a static analysis with settings id 4, modification 2 and no other
                    // features yields (Static, 4, 2, null, null, Empty, Empty, (false, null,
                    // null)).
                    tuple = (analysis_type.Static, a.settings.id, idm, ige, imp, gr, rr, (ags, geo, elf));
                }
                return tuple;
            }

            /// <summary>
            /// Returns RN for large deformations or second order, and also for linear geometry when
            /// Physical_nonlinearity() reports true. Returns RO for a fully linear static analysis,
            /// and RM, RS, RC or RT for modal, linear stability, spectral and time analyses. Any
            /// other settings type or geometric nonlinearity value throws.
            /// </summary>
            public string GetResultExtFolderName()
            {
                string str = string.Empty;
                switch (analysis.settings)
                {
                    case StaticAnalysisSettings sa:
                        switch (sa.geometric_nonlinearity)
                        {
                            case geometric_nonlinearity.LargeDeformations:
                                {
                                    str = "RN";
                                    break;
                                }
                            case geometric_nonlinearity.Linear:
                                {
                                    if (sa.Physical_nonlinearity())
                                    {
                                        str = "RN";
                                    }
                                    else
                                    {
                                        str = "RO";
                                    }
                                    break;
                                }
                            case geometric_nonlinearity.SecondOrder:
                                {
                                    str = "RN";
                                    break;
                                }
                            default: throw new Exception("Unknown geometric nonlinearity!!!");
                        }
                        break;
                    case ModalAnalysis mAnalysis:
                        str = "RM";
                        break;
                    case LinearStabilityAnalysis ma:
                        {
                            str = "RS";
                            break;
                        }
                    case SpectralAnalysis spa:
                        {
                            str = "RC";
                            break;
                        }
                    case TimeAnalysis ta:
                        {
                            str = "RT";
                            break;
                        }
                    default: throw new Exception("Unknown analysis type!!!");
                }
                return str;
            }

        }
    }
}
