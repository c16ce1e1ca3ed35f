/*
 * Converts the form-finding loads of an analysis task into flat, integer-coded records in ff_data.
 * It walks every load group and load case, and for each member, surface or solid listed under a
 * load whose payload is a form-finding load it appends one set entry and one record per component.
 * Each record refers to its set by the count of the set list right after the append, a 1-based
 * index that keeps sets and records paired. Values are multiplied by the load case's factor, and
 * enum choices become numeric codes for the kind of input, the force kind and the direction. An
 * unknown component class throws.
 */
using SolverM;
using System;

namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class FillData
        {
            /// <summary>
            /// načtení dat force founding
            /// </summary>
            /// <param name="ff_data"></param>
            /// <param name="t"></param>
            public static void FormFinding(FormFinding ff_data, VelkaData.AnalysisTask t)
            {
                // Returns typ with a sign taken from value: positive keeps typ, while zero or
                // negative negates it. For example, typ 3 with value -0.5 gives -3, and typ 3 with
                // value 0 also gives -3.
                int form_finding_type_int(int typ, double value)
                {
                    int znm;
                    if (value > 0) { znm = typ; }
                    else { znm = -typ; };
                    return znm;
                }

                // Maps an axis to 1, 2 or 3 shifted by sys. Local directions use sys 0 and give 1
                // to 3, while global directions use sys 3 and give 4 to 6. A null direction or an
                // unmatched value returns -1.
                int direction_type(VelkaData.direction? dir, int sys)
                {
                    int direct = -1;
                    if (dir != null)
                    {
                        switch (dir)
                        {
                            case VelkaData.direction.x:
                                direct = 1 + sys; break;
                            case VelkaData.direction.y:
                                direct = 2 + sys; break;
                            case VelkaData.direction.z:
                                direct = 3 + sys; break;
                        }
                    }
                    return direct;
                }

                // Outer loop over load groups, inner loop over each group's load cases.
                for (int i = 0; i < t.analysis.loads.Count; i++)
                {
                    for (int j = 0; j < t.analysis.loads[i].lc.Count; j++)
                    {
                        // 1D load
                        for (int j1 = 0; j1 < t.analysis.loads[i].lc[j].member_load.Count; j1++)
                        { 
                            VelkaData.MemberLoad ml = t.analysis.loads[i].lc[j].member_load[j1];
                            // Every member in member_list gets its own set entry and its own
                            // record per component, even though the load is shared.
                            for (int j2 = 0; j2 < ml.member_list.Count; j2++)
                            {
                                VelkaData.MemberLoad_Formfinding mlff = ml.load as VelkaData.MemberLoad_Formfinding;
                                // Member loads whose payload is not a form-finding load are
                                // skipped.
                                if (mlff != null)
                                {
                                    for (int j3 = 0; j3 < mlff.components.Count; j3++)  // single load
                                    {
                                        // Unmatched switches leave these defaults, so typ_geom
                                        // stays -1 and vector stays three zeros unless a vector
                                        // direction is given.
                                        int typ_zad = 0;
                                        int typ_kon_sil = 0;
                                        int typ_geom = -1;
                                        int start_node = 0;
                                        double value = 0;
                                        double[] vector = new double[3];

                                        ff_data.member_sets.Add(ml.member_list[j2]);

                                        VelkaData.MemberLoad_Formfinding_base comp = mlff.components[j3];
                                        VelkaData.MemberLoad_formfinding_load en1_load = comp as VelkaData.MemberLoad_formfinding_load;
                                        if (en1_load != null)
                                        { // zadaní typ 1
                                            // The value is scaled by the factor of load case j, so
                                            // a factor of 1.5 turns 10 into 15.
                                            value = en1_load.value * t.analysis.loads[i].lc_factor[j];
                                            switch (en1_load.load_type)
                                            {
                                                case VelkaData.MemberLoad_Formfinding.load_type.force:
                                                    typ_zad = 1; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type.stress:
                                                    typ_zad = 4; break;
                                            }
                                            // Direction codes: General gives 0, Local gives 1 to
                                            // 3, Global gives 4 to 6, and Vector gives 7 together
                                            // with its vector.
                                            switch (en1_load.direction_type)
                                            {
                                                case VelkaData.MemberLoad_Formfinding.Direction.General gen:
                                                    typ_geom = 0;
                                                    break;
                                                case VelkaData.MemberLoad_Formfinding.Direction.Local loc:
                                                    typ_geom = direction_type(loc.direction,0); 
                                                    break;
                                                case VelkaData.MemberLoad_Formfinding.Direction.Global glo:
                                                    typ_geom = direction_type(glo.direction,3);
                                                    break;
                                                case VelkaData.MemberLoad_Formfinding.Direction.Vector vec:
                                                    typ_geom = 7;
                                                    vector = vec.vector; break;
                                            }
                                            switch (en1_load.force_type)
                                            {
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.ForceDensity: typ_kon_sil = 1; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.AverageForce: typ_kon_sil = 2; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.MaximalForce: typ_kon_sil = 3; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.MinimalForce: typ_kon_sil = 4; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.HorizontalForceComponent: typ_kon_sil = 5; break;
                                                // Start and end variants share code 6, and the
                                                // minimum variants share code 7, so only the node id
                                                // tells them apart. node_ids is indexed by the
                                                // member's position j2, so it needs an entry for
                                                // every listed member.
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.ForceAtTheStart:
                                                    typ_kon_sil = 6;
                                                    start_node = en1_load.node_ids[j2]; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.ForceAtTheEnd:
                                                    typ_kon_sil = 6;
                                                    start_node = en1_load.node_ids[j2]; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.MinimumForceAtTheStart:
                                                    typ_kon_sil = 7;
                                                    start_node = en1_load.node_ids[j2]; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type_form_finding.MinimumForceAtTheEnd:
                                                    typ_kon_sil = 7;
                                                    start_node = en1_load.node_ids[j2]; break;
                                            }
                                        } // end 1-1
                                        else if (comp is VelkaData.MemberLoad_formfinding_lenght en1_lenh)
                                        { // zadani typ 2					
                                            // The direction code is fixed at 1. The sign code
                                            // comes from the unscaled value: value 2 with factor
                                            // -1 gives value -2, yet ResultingAbsolute still
                                            // yields +1.
                                            value = en1_lenh.value * t.analysis.loads[i].lc_factor[j];
                                            typ_zad = 2;
                                            typ_geom = 1;
                                            switch (en1_lenh.lenght_type)
                                            {
                                                case VelkaData.MemberLoad_Formfinding.lenght_type.ResultingAbsolute:
                                                    typ_kon_sil = form_finding_type_int(1, en1_lenh.value); break;
                                                case VelkaData.MemberLoad_Formfinding.lenght_type.ResultingRelative:
                                                    typ_kon_sil = form_finding_type_int(2, en1_lenh.value); break;
                                                case VelkaData.MemberLoad_Formfinding.lenght_type.UndeformedAbsolute:
                                                    typ_kon_sil = form_finding_type_int(3, en1_lenh.value); break;
                                                case VelkaData.MemberLoad_Formfinding.lenght_type.UndeformedRelative:
                                                    typ_kon_sil = form_finding_type_int(4, en1_lenh.value); break;
                                            }
                                        } // end 1-2
                                        else if (comp is VelkaData.MemberLoad_formfinding_sag en1_sag)
                                        { // zadani typ 3
                                            value = en1_sag.value * t.analysis.loads[i].lc_factor[j];
                                            typ_zad = 3;
                                            switch (en1_sag.direction_type)
                                            {
                                                case VelkaData.MemberLoad_Formfinding.Direction.General gen:
                                                    typ_geom = 0;
                                                    break;
                                                case VelkaData.MemberLoad_Formfinding.Direction.Local loc:
                                                    typ_geom = direction_type(loc.direction,0);
                                                    break;
                                                case VelkaData.MemberLoad_Formfinding.Direction.Global glo:
                                                    typ_geom = direction_type(glo.direction,3);
                                                    break;
                                                case VelkaData.MemberLoad_Formfinding.Direction.Vector vec:
                                                    typ_geom = 7;
                                                    vector = vec.vector; break;
                                            }
                                            switch (en1_sag.sag_type)
                                            {
                                                case VelkaData.MemberLoad_Formfinding.sag_type.ResultingAbsolute:
                                                    typ_kon_sil = form_finding_type_int(1, en1_sag.value); break;
                                                case VelkaData.MemberLoad_Formfinding.sag_type.ResultingRelative:
                                                    typ_kon_sil = form_finding_type_int(2, en1_sag.value); break;
                                                case VelkaData.MemberLoad_Formfinding.sag_type.LowPointAbsolute:
                                                    typ_kon_sil = form_finding_type_int(3, en1_sag.value); break;
                                                case VelkaData.MemberLoad_Formfinding.sag_type.LowPointRelative:
                                                    typ_kon_sil = form_finding_type_int(4, en1_sag.value); break;
                                            }
                                        } // end 1-3
                                        else if (comp is VelkaData.MemberLoad_formfinding_end_prestress en1_fx0)
                                        { // zadani typ 5
                                            // typ_zad becomes 5 and typ_kon_sil becomes 2 only
                                            // when the respective enum value matches; otherwise
                                            // both stay 0 while the direction code is still 1.
                                            value = en1_fx0.value * t.analysis.loads[i].lc_factor[j];
                                            if (en1_fx0.load_type == VelkaData.MemberLoad_Formfinding.load_type.endprestress)
                                            { typ_zad = 5; }
                                            typ_geom = 1;
                                            if (en1_fx0.force_type == VelkaData.MemberLoad_Formfinding.load_type_form_finding.EndPrestress)
                                            { typ_kon_sil = 2; }
                                        } // end
                                        else
                                        { // chybovy stav
                                            // The set entry added for this component stays in
                                            // member_sets when this throws.
                                            throw new Exception("Unknown member load formfinding type:\"" + mlff.components[j3].GetType().ToString() + "\".");
                                        }
                                        // The record takes the set index, input kind, force kind,
                                        // node, direction code, scaled value and vector.
                                        ff_data.formfinding_1d.Add(new FilPXDS.FormFinding.Element_1D(ff_data.member_sets.Count, typ_zad,
                                             typ_kon_sil, start_node, typ_geom, value, vector));
                                    } // single load
                                }
                            }
                        }

                        // 2D load
                        for (int k = 0; k < t.analysis.loads[i].lc[j].surface_load.Count; k++)
                        {
                            VelkaData.SurfaceLoad sl = t.analysis.loads[i].lc[j].surface_load[k];
                            // Surface loads follow the same pattern: one set and one record per
                            // listed surface and component.
                            for (int j2 = 0; j2 < sl.surface_list.Count; j2++)
                            {
                                VelkaData.SurfaceLoad_Formfinding slff = sl.load as VelkaData.SurfaceLoad_Formfinding;
                                if (slff != null)
                                {
                                    for (int j3 = 0; j3 < slff.components.Count; j3++)  // single load
                                    {
                                        // výchozí hodnoty
                                        int typLoad = 0;
                                        int typForcel = 0;
                                        int typ_shell = 0, id_shell = 0;
                                        // t0 is never changed and is always passed as 0.
                                        double t0 = 0, sil = 0, s = 0, n1 = 0;
                                        // Holds six points of three coordinates each, and points
                                        // that are not given stay zero.
                                        double[] pos = new double[3 * 6];

                                        // Added before the record, so surface_sets.Count gives the
                                        // record its 1-based set index.
                                        ff_data.surface_sets.Add(sl.surface_list[j2]);

                                        var comp = slff.components[j3];
                                        VelkaData.SurfaceLoad_force_formfinding s_load = comp as VelkaData.SurfaceLoad_force_formfinding;
                                        if (s_load != null)
                                        {
                                            switch (s_load.load_type)
                                            {
                                                case VelkaData.MemberLoad_Formfinding.load_type.force:
                                                    typLoad = 1; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type.stress:
                                                    typLoad = 2; break;
                                                case VelkaData.MemberLoad_Formfinding.load_type.surface:
                                                    typLoad = 3; break;
                                                // Only the sag kind fills the shell type, shell id
                                                // and sag value, while the other kinds leave them 0.
                                                case VelkaData.MemberLoad_Formfinding.load_type.sag:
                                                    typ_shell = (int)s_load.geom_type;
                                                    id_shell = (int)s_load.surface_id;
                                                    n1 = (double)s_load.value_sag;
                                                    typLoad = 4; break;
                                            }
                                            // Force kinds map to codes 1, 3, 4, 5 and 6; code 2 is
                                            // not produced here.
                                            switch (s_load.load_type_form_finding)
                                            {
                                                case VelkaData.SurfaceLoad_Formfinding.load_type_form_finding.Load:
                                                    typForcel = 1; break;
                                                case VelkaData.SurfaceLoad_Formfinding.load_type_form_finding.ProjectionLoadInOrtogonalDirection:
                                                    typForcel = 3; break;
                                                case VelkaData.SurfaceLoad_Formfinding.load_type_form_finding.ProjectionLoadInRadialDirection:
                                                    typForcel = 4; break;
                                                case VelkaData.SurfaceLoad_Formfinding.load_type_form_finding.ProjectionLoadDefaultDirection:
                                                    typForcel = 5; break;
                                                case VelkaData.SurfaceLoad_Formfinding.load_type_form_finding.LoadDensity:
                                                    typForcel = 6; break;
                                            }
                                            // Both values are scaled by the load case factor.
                                            s = s_load.value_1 * t.analysis.loads[i].lc_factor[j];
                                            sil = s_load.value_2 * t.analysis.loads[i].lc_factor[j];
                                            if (s_load.nodes != null)
                                            {
                                                for (int n = 0; n < s_load.nodes.Count; n++)
                                                {
                                                    for (int j4 = 0; j4 < 3; j4++)
                                                    {
                                                        // A node's coordinates go to slots id*3 to id*3+2,
                                                        // so id 2 fills slots 6, 7 and 8. Ids outside 0 to 5
                                                        // fall outside the 18 slots.
                                                        pos[s_load.nodes[n].id * 3 + j4] = s_load.nodes[n].coordinate[j4];
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        { // chybovy stav
                                            // Only force form-finding components are accepted, and
                                            // the set entry added just before stays when this
                                            // throws.
                                            throw new Exception("Unknown surface load formfinding type:\"" + slff.components[j3].GetType().ToString() + "\".");
                                        }
                                        ff_data.formfinding_2d.Add(new FilPXDS.FormFinding.Element_2D(ff_data.surface_sets.Count, typLoad, typForcel, typ_shell,
                                                                                                id_shell, s, sil, n1, t0, pos));
                                    }
                                }
                            }
                        }
                        // 3D load
                        for (int k = 0; k < t.analysis.loads[i].lc[j].solid_load.Count; k++)
                        {
                            VelkaData.SolidLoad sl = t.analysis.loads[i].lc[j].solid_load[k];
                            for (int j2 = 0; j2 < sl.solid_list.Count; j2++)
                            {
                                VelkaData.SolidLoad_Formfinding slff = sl.load as VelkaData.SolidLoad_Formfinding;
                                if (slff != null)
                                {
                                    // Each solid and component again gets one set and one record.
                                    for (int j3 = 0; j3 < slff.components.Count; j3++)  // single load
                                    {
                                        // výchozí hodnoty
                                        int fileType = 0;
                                        int fileType2 = 0;
                                        double fileValue = 0;

                                        ff_data.solid_sets.Add(sl.solid_list[j2]);

                                        var comp = slff.components[j3];
                                        VelkaData.SolidLoad_formfinding_vol s_load = comp as VelkaData.SolidLoad_formfinding_vol;
                                        if (s_load != null)
                                        {
                                            fileValue = s_load.value * t.analysis.loads[i].lc_factor[j];
                                            // fileType is 1 for overpressure and 2 for volume, and
                                            // fileType2 is 1 for a resulting value and 2 for an
                                            // increment. An unmatched kind leaves both at 0.
                                            switch (s_load.load_type)
                                            {
                                                case VelkaData.SolidLoad_Formfinding.load_type.VolumeIncrement:
                                                    fileType = 2; fileType2 = 2; break;
                                                case VelkaData.SolidLoad_Formfinding.load_type.ResultingVolume:
                                                    fileType = 2; fileType2 = 1; break;
                                                case VelkaData.SolidLoad_Formfinding.load_type.OverpressureIncrement:
                                                    fileType = 1; fileType2 = 2; break;
                                                case VelkaData.SolidLoad_Formfinding.load_type.ResultingOverpressure:
                                                    fileType = 1; fileType2 = 1; break;
                                            }
                                        }
                                        else
                                        { // chybovy stav
                                            // The solid set added for this component stays when
                                            // this throws.
                                            throw new Exception("Unknown solid load formfinding type:\"" + slff.components[j3].GetType().ToString() + "\".");
                                        }
                                        // The record pairs the solid set's 1-based index with the
                                        // two codes and the scaled value.
                                        ff_data.formfinding_3d.Add(new FilPXDS.FormFinding.Element_3D(ff_data.solid_sets.Count, fileType, fileType2, fileValue));

                                    }
                                }
                            }
                        }

                    }
                }
            }

        } // konec fillData


    }
}
