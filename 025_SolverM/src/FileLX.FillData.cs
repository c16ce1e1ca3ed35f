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
                    foreach (var load in lc.member_load)
                    {
                        if (!FillMemberLoad(lx, load, lc_factor, acceleration_of_gravity, filPXDS, fileTR, mesh, materials, ESC, line_support, system))
                        { Skip(lx, lc, "member load", load.id, load.load); }
                    }
                    foreach (var load in lc.line_load) { Skip(lx, lc, "line load", 0, load); }
                    foreach (var load in lc.surface_load) { Skip(lx, lc, "surface load", 0, load); }
                    foreach (var load in lc.free_load) { Skip(lx, lc, "free load", 0, load); }
                    foreach (var load in lc.solid_load) { Skip(lx, lc, "solid load", 0, load); }
                }
            }
        }

        /// <summary>
        /// A member load onto the 1D elements of its members: the force and moment components go
        /// through MemberLoad.FillMemberLoadBase in its codes (load type 0; force type 0 force,
        /// 1 moment; load degree 1 concentrated, 2 uniform, 3 variable; direction 1..3 for x..z,
        /// positive in the local and negative in the global system, as FillNodalMassFromVariableMemberLoads
        /// and FillLoadRotatyMotionMember write them), rotary motion through
        /// LXFunction.FillLoadRotatyMotionMember scaled by the load case factor. False for the
        /// other kinds (varying in z, prestress, mass, strain, temperature, rotation, form finding).
        /// </summary>
        private static bool FillMemberLoad(FileLX lx, VelkaData.MemberLoad ml, double lc_factor, double acceleration_of_gravity, FilPXDS filPXDS, FileTR fileTR,
            Mesh mesh, Materials materials, ElementsSpecialChar ESC, Dictionary<int, LineSupport> line_support, Manager.e_system system)
        {
            if (ml.load is MemberLoad_rotary_motion rm)
            {
                foreach (var c in rm.components)
                {
                    var part = new List<MemberLoad.MemberLoadBase>();
                    LXFunction.FillLoadRotatyMotionMember(materials, c.acceleration, c.velocity, acceleration_of_gravity, c.axisnode1, c.axisnode2, ESC, part, mesh, ml.member);
                    MemberLoad.CombinateMemberLoad(lc_factor, part, lx.member_load);
                }
                return true;
            }
            if (!(ml.load is MemberLoad_Force mf))
            { return false; }
            // (local, force type, degree, values, distances, distance type, load projection,
            // distance projection, rotation, varying load) of each component
            var parts = new List<(bool, int, int, double[], double[], distance_type?, projection?, projection?, Rotation, VaryingLoad_in_direction)>();
            foreach (var component in mf.components)
            {
                switch (component)
                {
                    case MemberLoad_uniform_force c: parts.Add((false, 0, 2, new[] { c.value }, null, null, c.on, null, c.rotation, c.varying_load)); break;
                    case MemberLoad_uniform_local_force c: parts.Add((true, 0, 2, new[] { c.value }, null, null, null, null, null, c.varying_load)); break;
                    case MemberLoad_concentrated_force c: parts.Add((false, 0, 1, c.values, c.distances, c.distance_type, null, c.distance_on, c.rotation, c.varying_load)); break;
                    case MemberLoad_concentrated_local_force c: parts.Add((true, 0, 1, c.values, c.distances, c.distance_type, null, null, null, c.varying_load)); break;
                    case MemberLoad_variable_force c: parts.Add((false, 0, 3, c.values, c.distances, c.distance_type, c.on, c.distance_on, c.rotation, c.varying_load)); break;
                    case MemberLoad_variable_local_force c: parts.Add((true, 0, 3, c.values, c.distances, c.distance_type, null, null, null, c.varying_load)); break;
                    case MemberLoad_uniform_moment c: parts.Add((false, 1, 2, new[] { c.value }, null, null, c.on, null, c.rotation, c.varying_load)); break;
                    case MemberLoad_uniform_local_moment c: parts.Add((true, 1, 2, new[] { c.value }, null, null, null, null, null, c.varying_load)); break;
                    case MemberLoad_concentrated_moment c: parts.Add((false, 1, 1, c.values, c.distances, c.distance_type, null, c.distance_on, c.rotation, c.varying_load)); break;
                    case MemberLoad_concentrated_local_moment c: parts.Add((true, 1, 1, c.values, c.distances, c.distance_type, null, null, null, c.varying_load)); break;
                    case MemberLoad_variable_moment c: parts.Add((false, 1, 3, c.values, c.distances, c.distance_type, c.on, c.distance_on, c.rotation, c.varying_load)); break;
                    case MemberLoad_variable_local_moment c: parts.Add((true, 1, 3, c.values, c.distances, c.distance_type, null, null, null, c.varying_load)); break;
                    // varying in z, initial prestress: no rule shown for them
                    default: return false;
                }
            }
            for (int i = 0; i < parts.Count; i++)
            {
                var (local, force_type, degree, values, distances, distance_type, proj, distance_on, rotation, varying_load) = parts[i];
                MemberLoad.FillMemberLoadBase(rotation, mf.coordinete_system, mf.ecc_s, mf.ecc_e, 0, force_type, MemberLoad.direction_type(mf.components[i].GetDirection(), local ? 1 : -1), degree,
                    values, distances, lc_factor, false, false, filPXDS, fileTR, distance_on, distance_type, proj, mesh, ml.member, null, line_support, system, lx, null, null, null, varying_load);
            }
            return true;
        }

        private static void Skip(FileLX lx, LoadCase lc, string kind, int id, object load)
        {
            string text = "LX: " + kind + (id != 0 ? " ID:\"" + id + "\"" : "") + " (" + load?.GetType().Name + ") in load case ID:\"" + lc.id + "\" is not written (no LX filler for this load kind).";
            lx.skipped_loads.Add(text);
            Console.Error.WriteLine(text);
        }
    }
}
