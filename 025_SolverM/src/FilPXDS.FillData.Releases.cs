/*
 * Turns the model's node, line and surface releases, defined line connections and solid contacts
 * into contact records in the BlockData tables for 0d, 1d, 2d and 3d contacts. For each definition
 * it finds the mesh macro through the mesh.relmacr maps, gives that macro's elements a stiffness,
 * and then walks the macro's contact segments. For each segment it adds one transformation matrix
 * and one contact record that points back to it by its index in the list. Macros marked old_merge
 * are collected in merge_macros and passed to FillSurface_0 after the line releases and again
 * after the connections. The list is cleared each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolverMc;

namespace SolverM
{
    using static SolverM.VelkaData;

    /// <summary>
    /// Defines the <see cref="FilPXDS" />
    /// </summary>
    public partial class FilPXDS
    {
            /// <summary>
            /// Defines the <see cref="FillData" />
            /// </summary>
            public partial class FillData
            {
                #region Public Methods

                /// <summary>
                /// The Releases
                /// </summary>
                public static void Releases(FileTR fileTR, BlockData data, FilPXDS filePXDS,
                    Element_1D element_1d, Element_2D element_2d, Element_3D element_3d,
                    Contacts contacts,
                    Mesh mesh, VelkaData VD
                    )
                {
                    //Nodes Releases
                    if (contacts.node_releases.Count > 0)
                    {
                        // One shared release stiffness is created for all node releases, and each
                        // released 1d element is pointed at it.
                        Elements_1D.Stiffness stiff_rel = FilPXDS.Elements_1D.Stiffness.GetRelease0dStiffness();

                        // Stiffness keys are 1-based here: with three stiffnesses already stored,
                        // the release stiffness gets key 4.
                        int rel_ix = element_1d.stiffness.Count + 1;
                        element_1d.stiffness.Add(stiff_rel, rel_ix);

                        // The count of end types is taken before the loop and added to each
                        // release's own ix, so release ix 2 with five existing end types gives 7.
                        int x1 = data.contact_0d.contact_0d_type_end.Count;

                        double[] tr;
                        for (int i = 0; i < contacts.node_releases.Count; i++)
                        {
                            // The result of TryGetValue is not checked, so a release id that is
                            // not in the map leaves iit at 0 and macro 0 is requested.
                            mesh.relmacr.release_0d.TryGetValue(contacts.node_releases[i].id, out var iit);
                            var macro = mesh.mto.GetMacro1d(iit);

                            int first_1d_elem_id = macro.firstElem;
                            // Uses the macro's first 0d element and falls back to the last one
                            // only when the first is 0; 0 means no contact element.
                            int contact0d_id = (macro.first0dElem != 0 ? macro.first0dElem : macro.last0dElem);

                            if (contact0d_id == 0)
                                throw new Exception("Missing contact element in the mesh. (1d element " + first_1d_elem_id + ")");

                            // The transformation is taken from the macro's first 1d element,
                            // leaving out eccentricity; eccentricity is handled separately below.
                            tr = fileTR.GetTrMatrixOf1dElementWithoutEcc(first_1d_elem_id);

                            // Maps the released 1d element to the shared release stiffness key,
                            // which the contact record below reads back.
                            element_1d.stiffness_type_id.Add(first_1d_elem_id, rel_ix);
                            // One transformation matrix is added per node release, whether or not
                            // a new release type is created.
                            data.contact_0d.transformation_matrix.Add(new FilePKON.TransformationMatrix(tr));

                            //Excentrycity
                            int ecc_ix = 0;

                            // ecc_ix stays 0 when the eccentricity is null or all zeros, so no
                            // eccentricity entry is stored in that case.
                            if (contacts.node_releases[i].ecc != null)
                            {
                                if ((contacts.node_releases[i].ecc.Any(x => x != 0)))
                                {
                                    // The eccentricity vector is written twice in a row, so both
                                    // ends get the same offset: [1,0,2] becomes [1,0,2,1,0,2].
                                    double[] x = contacts.node_releases[i].ecc;
                                    var tt = new double[2 * x.Length];
                                    for (int ix = 0; ix < x.Length; ix++)
                                    {
                                        tt[ix] = x[ix];
                                        tt[ix + x.Length] = x[ix];
                                    }
                                    ecc_ix = data.contact_0d.AddEccentricity(tt);
                                }
                            }

                            // Release types are reused: the same components with modifier 1 look
                            // up the existing id instead of adding a duplicate.
                            var release_type = new FilePKON.Contact0D.ReleaseType(contacts.node_releases[i].release.components, 1);
                            if (!data.contact_0d.contact_0d_type.TryGetValue(release_type, out int type_id))
                            {
                                // New type ids are 1-based and follow the current count, so with
                                // two types stored the next is 3.
                                type_id = data.contact_0d.contact_0d_type.Count() + 1;
                                data.contact_0d.contact_0d_type.Add(release_type, type_id);
                            }

                            // The 0d contact element must be present among the member 0d elements,
                            // because its from and to nodes go into the record; otherwise an
                            // exception is thrown.
                            if (mesh.elem0d.elements_0d_member.TryGetValue(contact0d_id, out var vs))
                            {
                                data.contact_0d.contact0d.Add(new FilePKON.Contact0D.Contact0dData(iit, first_1d_elem_id, contact0d_id, type_id, x1 + contacts.node_releases[i].release.ix, ecc_ix, vs.from, vs.to, element_1d.stiffness_type_id[first_1d_elem_id], contacts.node_releases[i].release.components.Count, FilePKON.Contact0D.Contact0dData.e_type.release, release_type.modif));
                            }
                            else
                                throw new Exception("Not find 0d contact id:\"" + contact0d_id + "\".");
                        }
                    }

                    //Lines Releases
                    for (int k = 0; k < contacts.line_release_type.Count; k++)
                    {
                        // Line release types are stored under ix + 1, the same 1-based key later
                        // used to read their modif.
                        LineReleaseType it = contacts.line_release_type[k];
                        data.contact_1d.contact_1d_type.Add(it.ix + 1, new FilePKON.Contact1D.ReleaseType(it.components));
                    }

                    VelkaData.Mesh.Mto.Macro2d mms;

                    //fix old version model that in old model no have define releases types
                    HashSet<int> merge_macros = new HashSet<int>();
                    // pil_ix starts at the ix of the last listed line release type, and each pile
                    // segment below takes the next value from it.
                    int pil_ix = (contacts.line_release_type.Count > 0 ? contacts.line_release_type.Last().ix : 0);

                    for (int i = 0; i < contacts.line_releases.Count; i++)
                    {
                        LineRelease it = contacts.line_releases[i];

                        // As with node releases, the lookup result is not checked, and mms is what
                        // macro2d returns for iit.
                        mesh.relmacr.release_1d.TryGetValue(it.general_id, out var iit);
                        mesh.mto.macro2d.TryGetValue(iit, out mms);
                        // ix walks the macro's 2D elements alongside its contact segments,
                        // starting at the first element.
                        int ix = mms.firstElem; //startElemId

                        // Macros flagged old_merge are gathered and handed to FillSurface_0 once
                        // all line releases are done.
                        if (it.old_merge)
                        {
                            merge_macros.Add(iit);
                        }

                        // Each line release gets its own 2D stiffness built from the release.
                        // FillSurface applies it to the macro's elements, and
                        // element_2d.stiffness_type_id is read per segment below.
                        Elements_2D.Stiffness stiffness = new Elements_2D.Stiffness(contacts.line_releases[i].release);

                        FillSurface(mms, new List<Elements_2D.Stiffness> { stiffness }, element_2d,
                            fileTR, null,
                            (double?)null, (VelkaData.Surface.e_alignment?)null,
                            (surface_geometry_type?)surface_geometry_type.General, filePXDS);

                        // last_tr and last_trx cache the TRX and TRY of the previous segment, and
                        // last_try holds the matrix computed from them, so it is rebuilt only when
                        // they change.
                        double[] last_tr = null;
                        double[] last_trx = null;
                        double[] last_try = null;

                        bool contact_have_rotation_matrix = false;
                        if (it.rotation != null)
                        {
                            // A rotation of type Rotation fixes one matrix for the whole release;
                            // any other rotation type only adds its additional rotation to the
                            // per-segment matrix.
                            if (it.rotation is Rotation x)
                            {
                                contact_have_rotation_matrix = true;
                                last_try = x.AssignRotationMatrixArray(false);
                                last_try = SolverMc.Functions.MatrixTransformation(it.rotation.AddAdditionalRotation(last_try));
                            }
                        }

                        //pile_ix
                        int modif = data.contact_1d.contact_1d_type.TryGetValue(it.release.ix + 1, out FilePKON.Contact1D.ReleaseType value) ? value.modif : 0;

                        // lenght is the distance covered before the current segment; all_lenght is
                        // the total sberna of all segments, used for relative pile distances.
                        double lenght = 0;

                        double all_lenght = 0;
                        // Segment indices run from first1dElem to last1dElem inclusive.
                        for (int j = mms.first1dElem; j < mms.last1dElem + 1; j++)
                        {
                            all_lenght += mesh.elem0d.elements_0d_surface[j].sberna;
                        }

                        for (int j = mms.first1dElem; j < mms.last1dElem + 1; j++)
                        {
                            VelkaData.Mesh.E1dc.E1dcData contact_info = mesh.elem0d.elements_0d_surface[j];
                            // The element index is clamped, so when there are more segments than
                            // 2D elements the extra segments all use the macro's last element.
                            ix = Math.Min(ix, mms.lastElem);

                            // A missing key leaves stiff_typ at 0.
                            element_2d.stiffness_type_id.TryGetValue(ix, out var stiff_typ);

                            int contact_modif = 0;
                            int user_id = it.release.ix;
                            // Rigid segments get user_id -1 and modifier 0 and never receive a
                            // pile type.
                            if (contact_info.IsRigid())
                            {
                                user_id = -1;
                            }
                            else
                            {
                                contact_modif = modif;
                                if (contacts.line_releases[i].release.pile != null)
                                {
                                    // The pile is evaluated over this segment's interval, in
                                    // meters or as a fraction of all_lenght: with sberna 2, 3 and
                                    // 5, the second segment uses 2 to 5 m, or 0.2 to 0.5.
                                    var pil_def = contacts.line_releases[i].release.pile.GetIntegratedValues(
                                        contacts.line_releases[i].release.pile.distance_type == distance_type.Meters ? lenght : (lenght / all_lenght),
                                        contacts.line_releases[i].release.pile.distance_type == distance_type.Meters ? lenght + contact_info.sberna : ((lenght + contact_info.sberna) / all_lenght)
                                        );

                                    // Each pile segment gets its own release type id, because its
                                    // integrated values depend on its position along the line.
                                    pil_ix++;
                                    user_id = pil_ix;

                                    // Stored under user_id + 1, matching the ix + 1 keys used for
                                    // the plain line release types above.
                                    data.contact_1d.contact_1d_type.Add(user_id + 1, new FilePKON.Contact1D.ReleaseType(contacts.line_releases[i].release.components, pil_def));
                                }
                            }
                            // Advances only after the pile interval has been taken, so the next
                            // segment starts where this one ends.
                            lenght += contact_info.sberna;

                            if (!contact_have_rotation_matrix)
                            {
                                // The matrix is recomputed only when TRX or TRY differ from those
                                // of the previous segment; otherwise last_try is reused.
                                if (!SolverMc.Functions.SequenceEqual(ref last_tr, contact_info.TRX, 0) || !SolverMc.Functions.SequenceEqual(ref last_trx, contact_info.TRY, 0))
                                {
                                    last_tr = contact_info.TRX;
                                    last_trx = contact_info.TRY;

                                    // TransB builds the local system from TRX and TRY in global
                                    // coordinates, with the Y axis defined by a point, and only
                                    // Item1 of its result is kept.
                                    last_try = FortranFunctions.TransB(
                                       contact_info.TRX, null, null, coordinete_system.Global, 0,
                                       contact_info.TRY, null, coordinete_system.Global,
                                       FortranFunctions.e_rotation_def.Y_by_point).Item1;

                                    if (it.rotation != null)
                                    {
                                        if (it.rotation.additional_rotation != null)
                                        {
                                            // When an additional rotation is present, the matrix
                                            // is passed through MatrixTransformation before and
                                            // after AddAdditionalRotation.
                                            last_try = SolverMc.Functions.MatrixTransformation(last_try);
                                            last_try = SolverMc.Functions.MatrixTransformation(it.rotation.AddAdditionalRotation(last_try));
                                        }
                                    }
                                }
                            }

                            // One matrix entry is added per segment even when it is unchanged, so
                            // Count - 1 in the record always points to this segment's entry.
                            data.contact_1d.transformation_matrix.Add(new FilePKON.TransformationMatrix(last_try));

                            data.contact_1d.contact1d.Add(
                                new FilePKON.Contact1D.Contact1DData(iit, ix,
                                    contact_info.id, contact_info.sberna, 0,
                                    user_id,
                                    0,
                                    contact_info.from, contact_info.to, stiff_typ,
                                    data.contact_1d.transformation_matrix.Count - 1, contact_modif));
                            // Moves to the next 2D element for the next segment; the clamp above
                            // keeps it within the macro.
                            ix++;
                        }
                    }

                    //fix old version model that in old model no have define merge faces in 2d releases
                    FillSurface_0(merge_macros);
                    // Cleared so the connection loop collects its own old_merge macros for the
                    // second FillSurface_0 call.
                    merge_macros.Clear();

                    //Surface Releases
                    for (int i = 0; i < contacts.surface_release_type.Count; i++)
                    {
                        SurfaceReleaseType it = contacts.surface_release_type[i];
                        // Surface release types are keyed by their id, not by ix + 1.
                        data.contact_2d.contact_2d_type.Add(it.id, new FilePKON.Contact2D.ReleaseType(it.components));
                    }

                    VelkaData.Mesh.Mto.Macro3d mto3;

                    // Works like the line release loop, but on 3D macros and solid contact
                    // segments, and without piles or eccentricity entries.
                    for (int i = 0; i < contacts.surface_releases.Count; i++)
                    {
                        SurfaceRelease it = contacts.surface_releases[i];

                        // Lookup results are not checked, so mto3 is what macro3d returns for iit.
                        mesh.relmacr.release_2d.TryGetValue(it.id, out var iit);
                        mesh.mto.macro3d.TryGetValue(iit, out mto3);
                        int ix = mto3.firstElem;

                        // The 3D stiffness from the release is applied to the macro's elements
                        // before their stiffness type ids are read per segment.
                        AddElem3DStiffnessOnElem(
                                new Elements_3D.Stiffness(contacts.surface_releases[i].release),
                                mto3,
                                element_3d);

                        double[] last_tr = null;
                        double[] last_trx = null;
                        double[] last_try = null;
                        bool contact_have_rotation_matrix = false;
                        if (it.rotation != null)
                        {
                            if (it.rotation is Rotation x)
                            {
                                contact_have_rotation_matrix = true;
                                last_try = x.AssignRotationMatrixArray(false);
                                last_try = SolverMc.Functions.MatrixTransformation(it.rotation.AddAdditionalRotation(last_try));
                            }
                        }
                        // modif is read with key release.ix + 1 from the 2D type table; it is 0
                        // when that key is absent.
                        int modif = data.contact_2d.contact_2d_type.TryGetValue(it.release.ix + 1, out FilePKON.Contact2D.ReleaseType value) ? value.modif : 0;

                        for (int j = mto3.first1dElem; j < mto3.last1dElem + 1; j++)
                        {
                            VelkaData.Mesh.E1dc.E1dcData contact_3d = mesh.elem0d.elements_0d_solid[j];
                            // As in the line loop, the element index is clamped to the macro's
                            // last element.
                            ix = Math.Min(ix, mto3.lastElem);
                            element_3d.stiffness_type_id.TryGetValue(ix, out var stiffness);
                            int pointer_eccentricity = 0;

                            // Rigid segments get stiffness 0 and pointer_eccentricity 0; the
                            // others get modif as pointer_eccentricity.
                            if (contact_3d.IsRigid())
                            {
                                stiffness = 0;
                            }
                            else
                            {
                                pointer_eccentricity = modif;
                            }

                            if (!contact_have_rotation_matrix)
                            {
                                if (!SolverMc.Functions.SequenceEqual(ref last_tr, contact_3d.TRX, 0) || !SolverMc.Functions.SequenceEqual(ref last_trx, contact_3d.TRY, 0))
                                {
                                    last_tr = contact_3d.TRX;
                                    last_trx = contact_3d.TRY;

                                    last_try = FortranFunctions.TransB(
                                       contact_3d.TRX, null, null, coordinete_system.Global, 0,
                                       contact_3d.TRY, null, coordinete_system.Global,
                                       FortranFunctions.e_rotation_def.Y_by_point).Item1;

                                    if (it.rotation != null)
                                    {
                                        if (it.rotation.additional_rotation != null)
                                        {
                                            last_try = SolverMc.Functions.MatrixTransformation(last_try);
                                            last_try = SolverMc.Functions.MatrixTransformation(it.rotation.AddAdditionalRotation(last_try));
                                        }
                                    }
                                }
                            }

                            // One matrix per segment, stored in the 2D contact table.
                            data.contact_2d.transformation_matrix.Add(new FilePKON.TransformationMatrix(last_try));

                            data.contact_2d.contact2d.Add(
                                new FilePKON.Contact2D.Contact2DData(iit, ix,
                                    contact_3d.id,
                                    contact_3d.sberna,
                                    it.release.ix,
                                    0,
                                    contact_3d.from, contact_3d.to, stiffness,
                                    pointer_eccentricity));
                            // Advances to the next 3D element for the next segment.
                            ix++;
                        }
                    }

                    //DefinedConnection
                    for (int i = 0; i < contacts.connection.Count; i++)
                    {
                        // Only LineConnection entries are turned into contacts; other connection
                        // types add nothing.
                        int mto2_id;
                        int dimension = (int)VD.mesh.dimension;
                        // my_ecc holds start and end offsets, dimension values each, and is fully
                        // rewritten for every segment.
                        double[] my_ecc = new double[(int)dimension * 2];

                        if (contacts.connection[i] is LineConnection x)
                        {
                            VelkaData.Mesh.Mto.Macro2d mto2 = null;

                            // The macro is found through the 1d release map by general_id, as for
                            // line releases.
                            mesh.relmacr.release_1d.TryGetValue(x.general_id, out mto2_id);
                            mesh.mto.macro2d.TryGetValue(mto2_id, out mto2);

                            // Collected for the second FillSurface_0 call after all connections.
                            if (x.old_merge)
                            {
                                merge_macros.Add(mto2_id);
                            }

                            // Every connection applies Stiffness(5) to its macro's 2D elements.
                            Elements_2D.Stiffness stiffness = new Elements_2D.Stiffness(5);

                            FillSurface(mto2, new List<Elements_2D.Stiffness> { stiffness }, element_2d,
                                fileTR, null,
                                (double?)null, (VelkaData.Surface.e_alignment?)null,
                                (surface_geometry_type?)surface_geometry_type.General, filePXDS);

                            VelkaData.Line slave_line = null;
                            VelkaData.Line master_line = null;

                            switch (x.connection_typ)
                            {
                                case Connection.connection_type.line_line:
                                    master_line = VD.lines.GetLineById(x.master_object);
                                    break;
                                case Connection.connection_type.line_surface:
                                    master_line = VD.lines.GetLineById(x.master_object);
                                    break;
                                case Connection.connection_type.surface_line:
                                    slave_line = VD.lines.GetLineById(x.slave_object);
                                    break;
                            }

                            // The new type id is the current count plus 1. vb is built from the
                            // same components only to read modif.
                            int contact_type_id = data.contact_1d.contact_1d_type.Count;

                            FilePKON.Contact1D.ReleaseType vb = new FilePKON.Contact1D.ReleaseType(x.components);
                            data.contact_1d.contact_1d_type.Add(contact_type_id + 1, new FilePKON.Contact1D.ReleaseType(x.components));

                            int modif = vb.modif;

                            double[] last_tr = null;
                            double[] last_trx = null;
                            double[] last_try = null;

                            // Number of contact segments in the macro, first1dElem to last1dElem
                            // inclusive.
                            var all_lenght = mto2.last1dElem - mto2.first1dElem + 1;

                            for (int j = 0; j < all_lenght; j++)
                            {
                                // Same clamping as above: extra segments share the last 2D
                                // element.
                                int ix = Math.Min(mto2.firstElem + j, mto2.lastElem);

                                int second_id_in_lele = mto2.first1dElem + j;

                                VelkaData.Mesh.E1dc.E1dcData it2 = mesh.elem0d.elements_0d_surface[second_id_in_lele];

                                // The matrix is rebuilt only when TRX or TRY change; connections
                                // apply no extra rotation.
                                if (!SolverMc.Functions.SequenceEqual(ref last_tr, it2.TRX, 0) || !SolverMc.Functions.SequenceEqual(ref last_trx, it2.TRY, 0))
                                {
                                    last_tr = it2.TRX;
                                    last_trx = it2.TRY;

                                    last_try = FortranFunctions.TransB(
                                       it2.TRX, null, null, coordinete_system.Global, 0,
                                       it2.TRY, null, coordinete_system.Global,
                                       FortranFunctions.e_rotation_def.Y_by_point).Item1;
                                }

                                data.contact_1d.transformation_matrix.Add(new FilePKON.TransformationMatrix(last_try));

                                int my_ecc_ix = -1;
                                // d is the vector from the segment's from node to its to node,
                                // which the offsets below are based on.
                                double[] d = VD.mesh.CalcVector(it2.from, it2.to);

                                double[] sum_ecc;
                                // With ecc given, the start offset is ecc transformed by last_try
                                // and the end offset is that minus d. Without it, both offsets are
                                // d scaled by eccentricity_distribution[0] and [1].
                                if (x.ecc != null)
                                {
                                    sum_ecc = SolverMc.Functions.MatrixXVector(last_try, x.ecc);

                                    for (int p = 0; p < dimension; p++)
                                        my_ecc[p] = sum_ecc[p];

                                    for (int p = 0; p < dimension; p++)
                                        my_ecc[p + dimension] = sum_ecc[p] - d[p];
                                }
                                else
                                {
                                    // In two dimensions, with d = (4,0) and distribution [0,1],
                                    // my_ecc becomes [0,0,4,0].
                                    for (int p = 0; p < dimension; p++)
                                        my_ecc[p] = d[p] * x.eccentricity_distribution[0];

                                    for (int p = 0; p < dimension; p++)
                                        my_ecc[p + dimension] = d[p] * x.eccentricity_distribution[1];
                                }

                                // An eccentricity entry is added only when some offset is
                                // non-zero; otherwise my_ecc_ix stays -1.
                                bool[] non_zero = Array.ConvertAll(my_ecc, ecc => ecc != 0.0);
                                if (non_zero.Any(b => b))
                                {
                                    my_ecc_ix = data.contact_1d.AddEccentricity(my_ecc);
                                }
                                element_2d.stiffness_type_id.TryGetValue(ix, out var stiff_typ);

                                int seg_type_id = contact_type_id;
                                // Rigid segments get type -1 instead of the connection's type id.
                                if (it2.IsRigid())
                                {
                                    seg_type_id = -1;
                                }

                                // my_ecc_ix + 1 is passed, so 0 stands for no eccentricity and
                                // stored entries are referenced from 1.
                                data.contact_1d.contact1d.Add(
                                    new FilePKON.Contact1D.Contact1DData(mto2_id, ix,
                                        it2.id, it2.sberna, 0,
                                        seg_type_id,
                                        my_ecc_ix + 1,
                                        it2.from, it2.to, stiff_typ,
                                        data.contact_1d.transformation_matrix.Count - 1, modif));
                            }
                        }
                    }

                    // Applies FillSurface_0 to the old_merge macros gathered from connections and
                    // then clears the set.
                    FillSurface_0(merge_macros);
                    merge_macros.Clear();

                    //Solid Contacts
                    for (int i = 0; i < contacts.contact_solid.Count; i++)
                    {
                        // solid_id stays 0 for contact kinds other than ContactSolidBySurfaces and
                        // ContactSolidBySolid.
                        int solid_id = 0;
                        Contact_solid it = contacts.contact_solid[i];

                        if (it is ContactSolidBySurfaces solid_surfaces)
                        {
                            solid_id = solid_surfaces.solid.id;
                        }
                        if (it is ContactSolidBySolid solid_solid)
                        {
                            solid_id = solid_solid.solid.id;
                        }

                        VelkaData.Mesh.Mto.Macro3d mto_m;
                        mto_m = null;

                        mesh.mto.macro3d.TryGetValue(solid_id, out mto_m);
                        // element_id is not changed in the loop, so every segment reads the
                        // stiffness type of the macro's first element.
                        int element_id = mto_m.firstElem;

                        double[] last_tr = null;
                        double[] last_trx = null;
                        double[] last_try = null;

                        // Segments come from elements_0d_solid_contactr, not from the solid
                        // release segments used above.
                        for (int j = mto_m.first1dElem; j < mto_m.last1dElem + 1; j++)
                        {
                            VelkaData.Mesh.E1dc.E1dcData contact_3d = mesh.elem0d.elements_0d_solid_contactr[j];

                            if (!SolverMc.Functions.SequenceEqual(ref last_tr, contact_3d.TRX, 0) || !SolverMc.Functions.SequenceEqual(ref last_trx, contact_3d.TRY, 0))
                            {
                                last_tr = contact_3d.TRX;
                                last_trx = contact_3d.TRY;

                                // The matrix is derived from the direction from the from node to
                                // the to node, with angle PI, and is rebuilt only when TRX or TRY
                                // change.
                                SolverMc.Functions.MatrixRotationVectorToGlobalSystem(
                                    SolverMc.Functions.CreateVectorAB(mesh.GetNodeCoordinate(contact_3d.from), mesh.GetNodeCoordinate(contact_3d.to)),
                                    Math.PI, out last_try);
                            }

                            element_3d.stiffness_type_id.TryGetValue(element_id, out var stiffness);
                            // Rigid segments get stiffness 0.
                            if (contact_3d.IsRigid())
                            {
                                stiffness = 0;
                            }

                            data.contact_3d.transformation_matrix.Add(
                                new FilePKON.TransformationMatrix(last_try));

                            // The record takes the segment index j and the distance between the
                            // from and to nodes, alongside sberna.
                            data.contact_3d.contact3d.Add(
                                new FilePKON.Contact3D.Contact3DData(solid_id, j,
                                    contact_3d.id, contact_3d.sberna, mesh.CalcDistance(contact_3d.from, contact_3d.to), contact_3d.from, contact_3d.to,
                                    stiffness));
                        }
                    }
                }

                #endregion
            }
    }
}
