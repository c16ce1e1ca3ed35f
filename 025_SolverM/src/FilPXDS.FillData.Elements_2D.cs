/*
 * Builds the 2D-element part of the PXDS data. For each surface it finds the element range of the
 * surface's mesh macro, picks the stiffness records for it, and hands both to FillSurface with the
 * surface's subsoil and, where present, its eccentricity and alignment. The surface kind decides
 * the stiffness: one computed from the section by stiffness_2d_elements, a single Stiffness(101)
 * record, or, for a support column, the stiffest record of its original surfaces at doubled
 * thickness. After the surfaces, optional geotechnical settings rewrite element subsoils in
 * element_2d, either from an earlier analysis's SMA, SP0 and PXDS files or from a geotechnical
 * massive.
 */
using static SolverM.Errors;
using static SolverM.MinorTask;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static SolverM.VelkaData;
using static SolverM.FilPXDS.Elements_2D;

namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class FillData
        {
            #region 2Delem - vypln neprutovymi prvky ze SMA
            /// <summary>
            /// Fills element_2d surface by surface in list order, then adjusts subsoils; nothing is
            /// returned, and results go into element_2d and the objects passed on to FillSurface.
            /// An exception stops the work midway, so element_2d may already hold the surfaces
            /// handled before the failing one. taskInfo is only read in the assign-stiffness
            /// geotechnical branch.
            /// </summary>
            public static void Elements_2D(
                MinorTask.TaskInfo taskInfo,
                Surfaces surfaces,
                Element_2D element_2d,
                FileTR fileTR,
                FilePKON.Contact1D contact_1d,
                Mesh mesh,
                Materials mats,
                Sections sections,
                ElementsSpecialChar ET,
                Geotechnical_models geo_model,
                AnalysisGeotechnicalSettings geo_set,
                FilPXDS filePXDS
                )
            {
                // When the surface list is null, no surface is filled and the geotechnical subsoil
                // step is skipped too, because it sits inside this block.
                if (surfaces.surface != null)
                {
                    for (int i = 0; i < surfaces.surface.Count; i++)
                    {
                        // Reset for each surface. Only the branches that call
                        // stiffness_2d_elements set it; the others build their own one-item list.
                        List<Stiffness> stiffness = null;
                        int id = surfaces.surface[i].id;

                        // The cases test the surface's runtime type in order. A type with no case
                        // here reaches default and throws, so a new surface kind needs its own
                        // case.
                        switch (surfaces.surface[i])
                        {
                            case Surface_standard surface:
                                // A standard surface must have a mesh macro keyed by its id; the
                                // macro gives the element range firstElem..lastElem. A missing
                                // macro raises error 10402, carrying the id both as a list and as
                                // an array.
                                if (!mesh.mto.macro2d.TryGetValue(id, out var stiffness_elements))
                                    throw new BaseException(
                                        10402,
                                        new SolverTaskError(
                                            Guid.Empty,
                                            10402,
                                            new List<int>() { id },
                                            $"Missing surface macro: {id} in mesh, check the surface geometry.\".",
                                            null,
                                            null,
                                            new int[] { id }),
                                        $"Missing surface macro: {id} in mesh, check the surface geometry.\".");

                                // Stiffness comes from the surface's section over the macro's
                                // element range. It uses the surface's own nonlinearity, the
                                // shared integration point count and the quadrature type's hash
                                // code passed as an integer.
                                stiffness = stiffness_2d_elements(
                                    element_2d,
                                    fileTR,
                                    mesh,
                                    mats,
                                    sections,
                                    ET,
                                    surface.section,
                                    id,
                                    surface.nonlinearity,
                                    surfaces.number_of_integration_points,
                                    surfaces.quadrature_type.GetHashCode(),
                                    stiffness_elements.firstElem,
                                    stiffness_elements.lastElem,
                                    out bool changed);

                                // Passes the element range and the computed stiffness list on,
                                // with the surface's subsoil, its eccentricity from GetEcc, its
                                // alignment and its geometry type.
                                FillSurface(
                                    stiffness_elements,
                                    stiffness,
                                    element_2d,
                                    fileTR,
                                    surface.subsoil,
                                    surface.GetEcc(),
                                    surface.alignment,
                                    surface.geometry.geometry_type, filePXDS);
                                break;

                            // A modelling surface gets no section-based stiffness. Its macro is
                            // filled with one Stiffness(101) record, and eccentricity and
                            // alignment are passed as null.
                            case Surface_modelling surface:
                                if (!mesh.mto.macro2d.TryGetValue(surfaces.surface[i].id, out var stiffness_elem_2))
                                    throw new BaseException(
                                        10402,
                                        new SolverTaskError(
                                            Guid.Empty,
                                            10402,
                                            new List<int>() { id },
                                            $"Missing surface macro: {id} in mesh, check the surface geometry.\".",
                                            null,
                                            null,
                                            new int[] { id }),
                                        $"Missing surface macro: {id} in mesh, check the surface geometry.\".");

                                // The constructor argument is used as it stands. The same call is
                                // made for duplicated surfaces that have no section.
                                Stiffness stiffness_val = new Stiffness(101);

                                FillSurface(
                                    stiffness_elem_2,
                                    new List<Stiffness>(){stiffness_val}, 
                                    element_2d,
                                    fileTR,
                                    surface.subsoil,
                                    null, null, surface.geometry.geometry_type, filePXDS
                                    );
                                break;

                            // A duplicated surface keeps its own eccentricity and alignment in
                            // both branches below. Only the stiffness source depends on whether a
                            // section is set.
                            case DuplicatedSurface surface:
                                if (!mesh.mto.macro2d.TryGetValue(surfaces.surface[i].id, out var stiffness_ele))
                                    throw new BaseException(
                                        10402,
                                        new SolverTaskError(
                                            Guid.Empty,
                                            10402,
                                            new List<int>() { id },
                                            $"Missing surface macro: {id} in mesh, check the surface geometry.\".",
                                            null,
                                            null,
                                            new int[] { id }),
                                        $"Missing surface macro: {id} in mesh, check the surface geometry.\".");

                                var alignment = surface.alignment;
                                // With no section, stiffness_2d_elements has nothing to work from,
                                // so the single Stiffness(101) record used for modelling surfaces
                                // is used here as well.
                                if (surface.section == null)
                                {
                                    Stiffness val = new Stiffness(101);

                                    FillSurface(
                                        stiffness_ele,
                                        new List<Stiffness>() { val },
                                        element_2d,
                                        fileTR,
                                        surface.subsoil,
                                        surface.GetEcc(),
                                        alignment,
                                        surface.geometry.geometry_type, filePXDS
                                        );
                                }
                                else
                                {
                                    // Unlike the standard case, nonlinearity is passed as 0 here
                                    // instead of being taken from the surface.
                                    stiffness = stiffness_2d_elements(
                                        element_2d,
                                        fileTR,
                                        mesh,
                                        mats,
                                        sections,
                                        ET,
                                        surface.section,
                                        surfaces.surface[i].id,
                                        0,
                                        surfaces.number_of_integration_points,
                                        surfaces.quadrature_type.GetHashCode(),
                                        stiffness_ele.firstElem,
                                        stiffness_ele.lastElem,
                                        out bool changed_1);

                                    FillSurface(
                                        stiffness_ele,
                                        stiffness,
                                        element_2d,
                                        fileTR,
                                        surface.subsoil,
                                        surface.GetEcc(), 
                                        alignment,
                                        surface.geometry.geometry_type, filePXDS);
                                }
                                break;

                            // A support column takes its stiffness from its original surfaces. It
                            // reads the stiffness type of each original macro's first element,
                            // keeps the record with the largest DB11, and fills its own macro with
                            // that record at doubled thickness.
                            case Surface_support_column surface:
                                var org_surfaces = surface.org_surface_ids; // id of original 2D surface
                                List<Stiffness> stiffnesses = new List<Stiffness>();
                                // Max_DB11 starts at 0 and the comparison below is strict, so on a
                                // tie the earlier record wins. For example, DB11 values 5, 8, 8
                                // give place 1. If no DB11 exceeds 0, place stays 0 and the first
                                // collected record is used.
                                double Max_DB11 = 0;
                                int place = 0;
                                for (int s = 0; s < org_surfaces.Count; s++)
                                {
                                    mesh.mto.macro2d.TryGetValue(org_surfaces[s], out var orgsurf);
                                    // Only the original's first element is looked up, so that
                                    // element's stiffness type stands for the whole original
                                    // surface. Originals whose first element has no stiffness type
                                    // are left out of the list.
                                    if (element_2d.stiffness_type_id.TryGetValue(orgsurf.firstElem,
                                        out int stiff_type_id))
                                    {
                                        stiffnesses.Add(FilPXDS.Elements_2D.GetStiffnesByValue(element_2d.stiffness, stiff_type_id));
                                        // Last() is the record just added, so place always indexes
                                        // into stiffnesses as it stands after this add.
                                        if (stiffnesses.Last().DB11 > Max_DB11)
                                        {
                                            Max_DB11 = stiffnesses.Last().DB11;
                                            place = stiffnesses.Count - 1;
                                        }
                                    }
                                }
                                // The column's own macro is found by its surface id. Its firstElem
                                // is passed to CreateStiffness below.
                                mesh.mto.macro2d.TryGetValue(surfaces.surface[i].id, out var to_this); // get surface to be filled by Y x 0 x 0
                                // If none of the originals gave a stiffness, the column surface is
                                // not filled, and no error is raised.
                                if (stiffnesses != null && stiffnesses.Count() > 0)
                                {
                                    Stiffness copySti = stiffnesses[place];
                                    // A record with zero H, E, Mi or G is reused as it is.
                                    // Otherwise a new record gets twice the thickness, the same E,
                                    // Mi, G and T, and AlfaT repeated for three directions. For
                                    // example, H 0.25 becomes 0.5.
                                    Stiffness st = copySti.H == 0 || copySti.E == 0 || copySti.Mi == 0 || copySti.G == 0 ?
                                        copySti :
                                        Stiffness.CreateStiffness(
                                        copySti.H * 2, // // !!!!!!! DOUBLE THICKNESS !!!!!! - SUPPORT COLUMVN CALCULATION !!!
                                        copySti.E,
                                        copySti.Mi,
                                        copySti.G,
                                        new double[] { copySti.AlfaT, copySti.AlfaT, copySti.AlfaT },
                                        copySti.T,
                                        to_this.firstElem,
                                        null);
                                    // As with modelling surfaces, eccentricity and alignment are
                                    // passed as null.
                                    FillSurface(
                                        to_this,
                                        new List<Stiffness>() { st },
                                        element_2d,
                                        fileTR,
                                        surface.subsoil,
                                        null,
                                        null,
                                        surface.geometry.geometry_type, filePXDS);
                                }
                                break;
                            // The message names the runtime type, so an unhandled surface kind is
                            // named in the exception text.
                            default:
                                throw new Exception($"Unknown surface type \"{surfaces.surface[i].GetType().ToString()}\".");
                        }
                    }
                    // Runs only after every surface has been filled. It works on
                    // element_2d.subsoil_type_id and element_2d.subsoil as they stand at that
                    // point.
                    if (geo_set != null)
                    {
                        switch (geo_set)
                        {
                            // Assign-stiffness settings rebuild subsoils from the analysis named
                            // by geo_stiffness.analysis. They use its SMA macro table, its SP0
                            // soil stiffnesses and the subsoils in its PXDS data.
                            case GeotechnicalAssignStiffnessSettings geo_stiffness:
                                // Each name is the task name, then the extension, then the
                                // analysis suffix. For example, analysis 2 of a task named A reads
                                // A.SMA2, A.SP02 and A.PXDS2 from the working folder.
                                FileSMA.TryRead(Path.Combine(taskInfo.WorkingFolder, $"{taskInfo.name}.SMA{geo_stiffness.analysis}"), out var sma);
                                var sp0 = taskInfo.name + ".SP0" + geo_stiffness.analysis;
                                FileSP0.Data.TryRead(taskInfo.WorkingFolder, sp0, out var fileSP);
                                var pxds = $"{taskInfo.name}.PXDS{geo_stiffness.analysis}";
                                FilPXDS.TryRead(Path.Combine(taskInfo.WorkingFolder, pxds), out var filePXDS_in);
                                // A 1-based index into fileSP.stiffness_soil, used only for
                                // elements that get a subsoil built from SP0 data.
                                int mark = 1;
                                // The 1-based position of the current SMA entry, used as the mesh
                                // macro id, so the n-th SMA entry is matched with mesh macro n.
                                int count = 1;
                                // Holds the earlier run's subsoil ids that have already passed the
                                // scaling check below.
                                var scaled_subsoil_ids = new HashSet<int>();
                                foreach (var key_value in sma.macro_2d)
                                {
                                    // Only entries whose value is 1 or 3 get subsoils. Other
                                    // entries are skipped but still advance count.
                                    if (key_value.Value == 1 || key_value.Value == 3)
                                    {
                                        mesh.mto.macro2d.TryGetValue(count, out var soil_mem);
                                        // Visits every element id from firstElem to lastElem
                                        // inclusive; for example, 11..14 gives four elements.
                                        for (int j = 0; j < (soil_mem.lastElem - soil_mem.firstElem + 1); j++)
                                        {
                                            int id_prv = soil_mem.firstElem + j;
                                            // An element that already has a subsoil type keeps
                                            // that id unless the earlier run also assigned it a
                                            // subsoil.
                                            if (element_2d.subsoil_type_id.TryGetValue(id_prv, out var stiffsoiltypeid))
                                            {
                                                if (element_2d.subsoil.TryGetValue(stiffsoiltypeid, out var subsoil))
                                                {
                                                    // Defaults to the current id, so with no earlier-run
                                                    // match the write below puts the same subsoil back
                                                    // under its old key.
                                                    int new_subsoil_id = stiffsoiltypeid;
                                                    if (filePXDS_in.element_2D.subsoil_type_id.TryGetValue(id_prv, out var sti_id))
                                                    {
                                                        if (filePXDS_in.element_2D.subsoil.TryGetValue(sti_id, out var sub))
                                                        {
                                                            int cou = element_2d.subsoil.Count;
                                                            // The earlier run's subsoil is combined with the
                                                            // current one into a new entry with the next free
                                                            // id, the largest key plus 1. The element is pointed
                                                            // at it, and the old entry stays for any other
                                                            // element using it. For example, keys {1, 2, 5} give
                                                            // id 6, while the combine call gets count plus 1,
                                                            // which is 4.
                                                            new_subsoil_id = cou > 0 ? element_2d.subsoil.Keys.Max() + 1 : 1;
                                                            element_2d.subsoil_type_id[id_prv] = new_subsoil_id;
                                                            subsoil = Subsoil.CombinateSubsoilWithSoil(cou + 1, sub, subsoil);
                                                        }
                                                    }
                                                    // The indexer overwrites or adds, so this works both
                                                    // for the existing id and for the new one from the
                                                    // combine step.
                                                    element_2d.subsoil[new_subsoil_id] = subsoil;
                                                }
                                                else
                                                    throw new Exception($"Missing subsoil type on elem_id: {id_prv} \".");
                                            }
                                            else
                                            {
                                                // An element with no subsoil gets a fresh id: the
                                                // largest key plus 1, or 1 when the dictionary is
                                                // empty.
                                                int new_subsoil_id = element_2d.subsoil.Count > 0
                                                    ? element_2d.subsoil.Keys.Max() + 1
                                                    : 1;
                                                element_2d.subsoil_type_id.Add(id_prv, new_subsoil_id);
                                                Subsoil subsoil = null;
                                                // Stays true for subsoils built from SP0 data, so
                                                // each of those is scaled. Only subsoils reused from
                                                // the earlier run go through the once-only check.
                                                bool scale = true;
                                                if (filePXDS_in.element_2D.subsoil_type_id.TryGetValue(id_prv, out var ste))
                                                {
                                                    if (!filePXDS_in.element_2D.subsoil.TryGetValue(ste, out subsoil))
                                                        throw new Exception($"Missing subsoil type: {ste} \".");
                                                    // A spring shared by several elements is scaled once.
                                                    scale = scaled_subsoil_ids.Add(ste);
                                                }
                                                else
                                                {
                                                    // mark walks through fileSP.stiffness_soil in the
                                                    // order in which elements without an existing
                                                    // subsoil are met; it advances below for each of
                                                    // them, also for one that takes the earlier subsoil.
                                                    subsoil = new Subsoil(
                                                        2,
                                                        fileSP.stiffness_soil[mark].C1,
                                                        fileSP.stiffness_soil[mark].C1,
                                                        fileSP.stiffness_soil[mark].C1,
                                                        fileSP.stiffness_soil[mark].C2x,
                                                        fileSP.stiffness_soil[mark].C2y,
                                                        mark,
                                                        0b00011111);
                                                }
                                                // Coefficients are optional; with none, every
                                                // subsoil in this branch is stored unscaled.
                                                if (geo_stiffness.surface_coeficients != null && scale)
                                                {
                                                    subsoil.ModifyWithCoef(geo_stiffness.surface_coeficients);
                                                }
                                                // Add throws on a duplicate key. new_subsoil_id is
                                                // one above the largest key, and the element's
                                                // mapping was added before, so the two stay in step.
                                                element_2d.subsoil.Add(new_subsoil_id, subsoil);
                                                mark++;
                                            }
                                        }

                                    }
                                    // Advances for every SMA entry, including skipped ones, so
                                    // that the position stays equal to the macro id.
                                    count++;
                                }
                                break;
                            // Any other settings type uses surfaceMassive. Each element of that
                            // massive's support surfaces gets a new subsoil built by
                            // Subsoil.AddSubsoil from the settings and the element's current
                            // subsoil, if it has one.
                            default:
                                if (geo_set.surfaceMassive != null)
                                {
                                    // A massive id with no matching geotechnical massive leaves
                                    // every subsoil unchanged, without error.
                                    if (geo_model.geotechnical_masive.TryGetValue((int)geo_set.surfaceMassive, out var soil))
                                    {
                                        for (int i = 0; i < soil.support_surfaces.Count; i++)
                                        {
                                            // Each support surface id must name a mesh macro;
                                            // otherwise an exception names the missing id.
                                            if (mesh.mto.macro2d.TryGetValue(soil.support_surfaces[i], out var soil_mem))
                                            {
                                                for (int j = 0; j < (soil_mem.lastElem - soil_mem.firstElem + 1); j++)
                                                {
                                                    int id_prv = soil_mem.firstElem + j;
                                                    // có element id
                                                    if (element_2d.subsoil_type_id.TryGetValue(id_prv, out var stiff_id))
                                                    {
                                                        // Each element gets its own new entry, even when
                                                        // several elements shared the old one.
                                                        // element_2d.subsoil therefore grows by one entry
                                                        // per element; a support surface with 100 elements
                                                        // adds 100 entries.
                                                        if (element_2d.subsoil.TryGetValue(stiff_id, out var subsoil))
                                                        {
                                                            // As above, the new id is the largest key plus 1,
                                                            // and AddSubsoil receives count plus 1.
                                                            int cou = element_2d.subsoil.Count;
                                                            int new_subsoil_id = cou > 0 ? element_2d.subsoil.Keys.Max() + 1 : 1;
                                                            element_2d.subsoil_type_id[id_prv] = new_subsoil_id;
                                                            element_2d.subsoil.Add(new_subsoil_id, Subsoil.AddSubsoil(geo_set, cou + 1, subsoil));
                                                        }
                                                        else
                                                            throw new Exception($"Missing subsoil type on elem_id: {id_prv} \".");
                                                    }
                                                    else
                                                    {
                                                        // An element with no subsoil gets a fresh id as
                                                        // well, and AddSubsoil is given null as the base
                                                        // subsoil.
                                                        int cou = element_2d.subsoil.Count;
                                                        int new_subsoil_id = cou > 0 ? element_2d.subsoil.Keys.Max() + 1 : 1;
                                                        element_2d.subsoil_type_id.Add(id_prv, new_subsoil_id);
                                                        element_2d.subsoil.Add(new_subsoil_id, Subsoil.AddSubsoil(geo_set, cou + 1, null));
                                                    }
                                                }
                                            }
                                            else
                                                throw new Exception($"Assigning a soilin to a non-existent surface id: \"{soil.support_surfaces[i]}\".");
                                        }
                                    }
                                }
                                break;
                        }
                    }

                }
            }
            #endregion
        }
    }
}
