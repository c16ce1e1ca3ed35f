using System;
using System.Collections.Generic;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class FileLX
    {
        /// <summary>
        /// Load kinds of the load cases that no Fill* helper writes into the LX tables; they are
        /// skipped and listed here (and on the error output) by FillData.
        /// </summary>
        public List<string> skipped_loads { get; private set; } = new List<string>();

        /// <summary>
        /// Заполнить таблицы LX нагрузками загружений: every load case of every load group, scaled
        /// by its factor, goes through the Fill* helper of its load kind.
        /// </summary>
        private static void FillData(ref FileLX lx, List<Loads> loads, Mesh mesh, double acceleration_of_gravity, bool global_axis_down, model_type model,
            FilPXDS filPXDS, FileTR fileTR, FileSUPX fileSUPX, List<Member> member, List<Surface> surface, List<Solid> solid, Solids solids,
            CFunctions cfunction, ElementsSpecialChar ESC, Materials materials, Sections sections, Dictionary<int, LineSupport> line_support,
            MaterialShrinkageParameters materialShrinkageParameters, Manager.e_system system, int set, MinorTask.TaskInfo taskInfo, Analyses analyses, string numberString)
        {
            lx.model_type = model;
            for (int i = 0; i < loads.Count; i++)
            {
                for (int j = 0; j < loads[i].lc.Count; j++)
                {
                    double lc_factor = loads[i].lc_factor[j];
                    LoadCase lc = loads[i].lc[j];
                    if (lc_factor == 0)
                    { continue; }
                    foreach (var nl in lc.nodal_load)
                    {
                        switch (nl.load)
                        {
                            case NodalLoad_force_moment force:
                                NodalLoad.NodalLoadBase.FillOrAddNodalLoadFMD(LoadType.Force, fileSUPX, lx.nodal_load_force, lx.nodal_load_force_ecc, force.rotation,
                                    nl.node, NodalLoad.NodalLoadBase.TakeValues(force.components, lc_factor), mesh, force.varying_load, force.ecc);
                                break;
                            case NodalLoad_deformation deformation:
                                NodalLoad.NodalLoadBase.FillOrAddNodalLoadFMD(LoadType.Deformation, fileSUPX, lx.nodal_load_deformation, null, deformation.rotation,
                                    nl.node, NodalLoad.NodalLoadBase.TakeValues(deformation.components, lc_factor), mesh);
                                break;
                            case NodalLoad_mass mass:
                                NodalLoad.NodalLoadBase.FillOrAddNodalLoadFMD(LoadType.Mass, fileSUPX, lx.nodal_load_mass, null, null,
                                    nl.node, NodalLoad.NodalLoadBase.TakeValues(mass.components, lc_factor, true), mesh);
                                break;
                            default:
                                Skip(lx, lc, "nodal load", nl.id, nl.load);
                                break;
                        }
                    }
                    foreach (var load in lc.own_load) { Skip(lx, lc, "own load", 0, load); }
                    foreach (var load in lc.member_load) { Skip(lx, lc, "member load", load.id, load.load); }
                    foreach (var load in lc.line_load) { Skip(lx, lc, "line load", 0, load); }
                    foreach (var load in lc.surface_load) { Skip(lx, lc, "surface load", 0, load); }
                    foreach (var load in lc.free_load) { Skip(lx, lc, "free load", 0, load); }
                    foreach (var load in lc.solid_load) { Skip(lx, lc, "solid load", 0, load); }
                }
            }
        }

        private static void Skip(FileLX lx, LoadCase lc, string kind, int id, object load)
        {
            string text = "LX: " + kind + (id != 0 ? " ID:\"" + id + "\"" : "") + " (" + load?.GetType().Name + ") in load case ID:\"" + lc.id + "\" is not written (no LX filler for this load kind).";
            lx.skipped_loads.Add(text);
            Console.Error.WriteLine(text);
        }
    }
}
