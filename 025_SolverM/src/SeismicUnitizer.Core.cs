/*
 * Turns one meshed 1D member into solver records. It picks a stiffness type for each of the
 * member's 1D elements, then adds plastic-hinge contacts, eccentricities, subsoil, start and end
 * hinges and rotation types. Each kind of record is deduplicated through a dictionary that maps
 * the record to a 1-based id; a new record gets the dictionary's count plus one, and per-element
 * maps point at those ids. Stiffness ids must be written first, because the hinge steps read the
 * stiffness id of the element next to the hinge and then overwrite the id of the hinge element.
 * The dictionaries live in the element_1d and contact_0d objects passed in, so a record equal to
 * one already stored by any earlier call on the same objects reuses its id.
 */
using System.Collections.Generic;
using System.Linq;
using static SolverM.FilePKON;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class FillData
        {
            /// <summary>
            /// Works in this order: stiffness per element, eccentricities, subsoil, start hinge,
            /// end hinge, rotation. It throws when a part's start and end sections give different
            /// nonlinearity codes, or when a hinge is requested but the member has no 0D element at
            /// that end. reduct is passed into every stiffness record built from a section, and
            /// usePlasticHinges turns on the plastic-hinge contacts.
            /// </summary>
            public static void Elements_1D_member_type(
                AnalysisSettings an,
                Materials mat,
                ref ElementsSpecialChar ET,
                Mesh mesh,
                Element_1D element_1d,
                int member_id,
                List<MemberPart> parts,
                MemberNonlinearity nonlinearity,
                MemberHinge start_hinge,
                MemberHinge end_hinge,
                Rotation1d rotation,
                MemberSubsoil subsoil,
                FileTR fileTR,
                Contact0D contact_0d,
                int elem_type,
                double reduct = 1,
                bool usePlasticHinges = false)
            {
                int lc1 = 0, lc2 = 0;
                double reduk1 = 0, reduk2 = 0;
                Elements_1D.Stiffness stif = null;
                Elements_1D.Stiffness stif_end = null;

                double[] TmatEcc;

                Mesh.Mto.Macro1d member = mesh.mto.GetMacro1d(member_id);
                // One length per 1D element, in element order starting at member.firstElem. Its
                // sum is the member length: it is given to every stiffness record and turns part
                // fractions into distances. Zero entries are skipped in the multi-part walk below.
                double[] d5_L = mesh.GetMacro1dLenghts(member_id, true, false, false, false, fileTR);
                int ndd = parts.Count;
                // The sum from a differently flagged length query, used only as the length
                // argument of the nonlinearity function.
                double Lz = mesh.GetMacro1dLenghts(member_id, true, false, true, false, fileTR).Sum();
                // element w jednym kusu
                if (ndd == 1 && parts.First().start_section.id == parts.First().end_section.id && !member.Has0dElems())
                {
                    // A single part with one section and no 0D elements makes the member uniform,
                    // so every element can take its stiffness straight from the start section with
                    // no interpolation.
                    Material d6 = Material.TakeMaterial(parts.First().start_section, mat);

                    Contact0D.ReleaseType type = null;
                    int type_id = 0;
                    // The plastic-hinge release type is built once, from the start and end
                    // plastic-hinge settings. It stays null when the option is off or neither
                    // section has settings, and then the loops below add no plastic-hinge contact.
                    if (usePlasticHinges)
                    {
                        // add plastic hinge
                        if (parts.First().start_section.plastic_hinges != null || parts.First().end_section.plastic_hinges != null)
                        {
                            type = new Contact0D.ReleaseType(parts.First().start_section.plastic_hinges, parts.First().end_section.plastic_hinges);
                            if (!contact_0d.contact_0d_type.TryGetValue(type, out type_id))
                            {
                                type_id = contact_0d.contact_0d_type.Count() + 1;
                                contact_0d.contact_0d_type.Add(type, type_id);
                            }
                        }
                    }

                    // A thermal material is re-taken for each element with its element index and
                    // the water temperature, so elements may get different stiffness records. Any
                    // other material shares one record for the whole member.
                    if (d6 != null && d6.GetType() == typeof(Material_thermal))
                    {
                        for (int i = member.firstElem; i < member.lastElem + 1; i++)
                        {
                            int i2 = i;
                            Material d6_local = Material.TakeMaterial(1, i, d6, mat, ref ET, ET.member_temperature_water);

                            lc1 = Function.Elements_1D_nonlinear_physical(an, nonlinearity, Lz, parts.First().start_section, d6_local, out reduk1, out reduk2);
                            // The stiffness gets the whole member length from d5_L.Sum(), not the
                            // element's own length.
                            stif = new Elements_1D.Stiffness(elem_type, lc1, lc2, parts.First().start_section, d5_L.Sum(), reduk1, reduk2, reduct, d6_local);
                            if (!element_1d.stiffness.TryGetValue(stif, out int index))
                            {
                                index = element_1d.stiffness.Count() + 1;
                                element_1d.stiffness.Add(stif, index);
                            }
                            element_1d.stiffness_type_id.Add(i, index);

                            if (type != null)
                            {
                                // One plastic-hinge contact per element. It points at the
                                // stiffness id written for that element just above.
                                contact_0d.contact0d.Add(new Contact0D.Contact0dData(member_id, i2, 0, type_id, 0, 0, 0, 0,
                                    element_1d.stiffness_type_id[i2], 12,
                                    Contact0D.Contact0dData.e_type.plastic_hinge));
                            }
                        }
                    }
                    else
                    {
                        lc1 = Function.Elements_1D_nonlinear_physical(an, nonlinearity, Lz, parts.First().start_section, d6, out reduk1, out reduk2);
                        stif = new Elements_1D.Stiffness(mat, elem_type, lc1, lc2, parts.First().start_section, d5_L.Sum(),
                            reduk1, reduk2, reduct);
                        if (!element_1d.stiffness.TryGetValue(stif, out int index))
                        {
                            index = element_1d.stiffness.Count() + 1;
                            element_1d.stiffness.Add(stif, index);
                        }

                        // Every element of the member gets the same stiffness id that was found or
                        // added above.
                        for (int i = member.firstElem; i < member.lastElem + 1; i++)
                        {
                            int i2 = i;
                            element_1d.stiffness_type_id.Add(i, index);

                            if (type != null)
                            {
                                contact_0d.contact0d.Add(new Contact0D.Contact0dData(member_id, i2, 0, type_id, 0, 0, 0, 0,
                                    element_1d.stiffness_type_id[i2], 12,
                                    Contact0D.Contact0dData.e_type.plastic_hinge));
                            }
                        }
                    }
                }
                else
                {
                    // stif_index walks d5_L across all parts and is never reset, so each part
                    // resumes at the element where the previous part stopped. While an element is
                    // tested, lenSum is the distance from the member start to its midpoint; after
                    // it is consumed, lenSum is the distance to its end.
                    int stif_index = 0;
                    double lenSum = 0;

                    for (int i = 0; i < ndd; i++)
                    {
                        bool done = false;
                        // Part fractions become distances: on a member of length 6, fractions 0.5
                        // and 1 give startL 3 and endL 6.
                        double startL = parts[i].start_distance * d5_L.Sum();
                        double endL = parts[i].end_distance * d5_L.Sum();
                        while (stif_index < d5_L.Length && !done)
                        {
                            if (d5_L[stif_index] != 0)
                            {
                                int e = member.firstElem + stif_index;
                                Elements_1D.Stiffness stif2 = null;
                                // The materials of the start and end sections are taken for this
                                // element index, so thermal materials can vary along the member.
                                Material mat_d6_local = Material.TakeMaterial(1, e, Material.TakeMaterial(parts[i].start_section, mat), mat, ref ET, ET.member_temperature_water);
                                Material mat_d6_2_local = Material.TakeMaterial(1, e, Material.TakeMaterial(parts[i].end_section, mat), mat, ref ET, ET.member_temperature_water);
                                int value = Function.Elements_1D_nonlinear_physical(an, nonlinearity, Lz, parts[i].start_section, mat_d6_local, out double reduk1_start, out double reduk2_start);
                                int value2 = Function.Elements_1D_nonlinear_physical(an, nonlinearity, Lz, parts[i].end_section, mat_d6_2_local, out double reduk1_end, out double reduk2_end);
                                // Both ends must give the same nonlinearity code, or an exception
                                // is thrown. Two positive factors combine to the smaller one, and
                                // two negative factors to the one closer to zero. With mixed signs
                                // or a zero, reduk1 or reduk2 keeps the value set for an earlier
                                // element, which starts at 0.
                                if (value == value2)
                                {
                                    lc1 = value;
                                    if (reduk1_start > 0 && reduk1_end > 0)
                                    {
                                        reduk1 = System.Math.Min(reduk1_start, reduk1_end);
                                    }
                                    else if (reduk1_start < 0 && reduk1_end < 0)
                                    {
                                        reduk1 = System.Math.Max(reduk1_start, reduk1_end);
                                    }

                                    if (reduk2_start > 0 && reduk2_end > 0)
                                    {
                                        reduk2 = System.Math.Min(reduk2_start, reduk2_end);
                                    }
                                    else
                                    {
                                        if (reduk2_start < 0 && reduk2_end < 0)
                                            reduk2 = System.Math.Max(reduk2_start, reduk2_end);
                                    }
                                }
                                else
                                {
                                    throw new System.Exception("Different nonlinearities on element start and end");
                                }
                                // Stiffness records at the part's start and end sections. They are
                                // the two ends that the interpolated record below is built from.
                                stif = new Elements_1D.Stiffness(elem_type, lc1, lc2, parts[i].start_section, d5_L.Sum(), reduk1, reduk2, reduct, mat_d6_local);
                                stif_end = new Elements_1D.Stiffness(elem_type, lc1, lc2, parts[i].end_section, d5_L.Sum(), reduk1, reduk2, reduct, mat_d6_2_local);
                                // Moves lenSum to this element's midpoint. The midpoint decides
                                // which part owns an element that straddles a part boundary.
                                lenSum += d5_L[stif_index] / 2;
                                // Example with d5_L {2,2,2} and parts 0..0.5 and 0.5..1 (distances
                                // 0..3 and 3..6). Elements 0 and 1 have midpoints 1 and 3 and go
                                // to part 0. Element 2 has midpoint 5, which is past endL 3, so it
                                // is handed back and part 1 then takes it.
                                if (startL <= lenSum && endL >= lenSum)
                                {
                                    int partPart = 0;
                                    int partPart2 = 0;
                                    // partPart 8, with partPart2 set to 1 or 2, marks a midpoint
                                    // that lies exactly on the part's start or its end.
                                    if (startL == lenSum)
                                    {
                                        partPart = 8;
                                        partPart2 = 1;
                                    }
                                    if (endL == lenSum)
                                    {
                                        partPart = 8;
                                        partPart2 = 2;
                                    }
                                    // The interpolated stiffness gets the part length and the
                                    // midpoint's relative position inside the part. For a part
                                    // 0..3 and a midpoint of 1, that position is 1/3.
                                    stif2 = new Elements_1D.Stiffness(stif, stif_end, endL - startL, (lenSum - startL) / (endL - startL), partPart, partPart2);
                                    if (!element_1d.stiffness.TryGetValue(stif2, out int stiffness_id))
                                    {
                                        stiffness_id = element_1d.stiffness.Count() + 1;
                                        element_1d.stiffness.Add(stif2, stiffness_id);
                                    }

                                    // The element's stiffness id is stored, then lenSum moves on
                                    // to the element's end and the walk goes to the next element.
                                    element_1d.stiffness_type_id.Add(e, stiffness_id);
                                    lenSum += d5_L[stif_index] / 2;
                                    stif_index++;
                                }
                                else if (endL < lenSum)
                                {
                                    // The midpoint lies past this part's end. Removing the half
                                    // length puts lenSum back at the element's start, and done
                                    // ends this part so the next part tests the same element
                                    // again.
                                    lenSum -= d5_L[stif_index] / 2;
                                    done = true;
                                }
                                else if (startL > lenSum)
                                {
                                    // The midpoint lies before this part's start. The element is
                                    // passed over with no stiffness id from this part, and lenSum
                                    // moves to its end.
                                    lenSum += d5_L[stif_index] / 2;
                                    stif_index++;
                                }
                                // This runs only when the element was assigned in this pass, so
                                // the stiffness_type_id lookup finds the entry just written.
                                if (usePlasticHinges && stif2 != null)
                                {
                                    // Here continue only goes to the next iteration of the while
                                    // loop, because stif_index has already moved past this
                                    // element.
                                    if ((parts[i].start_section.plastic_hinges == null) && (parts[i].end_section.plastic_hinges == null))
                                        continue;

                                    // add plastic hinge
                                    Contact0D.ReleaseType type = new Contact0D.ReleaseType(parts[i].start_section.plastic_hinges, parts[i].end_section.plastic_hinges);
                                    if (!contact_0d.contact_0d_type.TryGetValue(type, out int type_id))
                                    {
                                        type_id = contact_0d.contact_0d_type.Count() + 1;
                                        contact_0d.contact_0d_type.Add(type, type_id);
                                    }

                                    contact_0d.contact0d.Add(new Contact0D.Contact0dData(member_id, e, 0, type_id, 0, 0, 0, 0,
                                        element_1d.stiffness_type_id[e], 12,
                                        Contact0D.Contact0dData.e_type.plastic_hinge));
                                }
                            }
                            else
                            {
                                // A zero-length element gets no stiffness id and leaves lenSum
                                // unchanged.
                                stif_index++;
                            }
                        }
                    }
                }

                // Eccentricities are added after the stiffness walk and use the same element
                // lengths.
                FilPXDS.Elements_1D.AddEccentricities(parts, member, element_1d.eccentricity, element_1d.eccentricity_type_id, d5_L, rotation, fileTR, mesh);

                #region Subsoil
                if (subsoil != null)
                {
                    // Subsoil records are keyed by subsoil.id alone, so a later member with the
                    // same id reuses the stored record and its index. Both branches write that
                    // index to every element from firstElem to lastElem.
                    if (!element_1d.subsoil.TryGetValue(subsoil.id, out Elements_1D.Subsoil subsoilStruct))
                    {
                        int index = element_1d.subsoil.Count() + 1;
                        element_1d.subsoil.Add(subsoil.id, new Elements_1D.Subsoil(subsoil.components, index, subsoil.rotation, subsoil.eccentricity));
                        Function.Elements_write_type_macro_to_all_elements(member.firstElem, member.lastElem, index,
                            element_1d.subsoil_type_id);
                    }
                    else
                    {
                        Function.Elements_write_type_macro_to_all_elements(member.firstElem, member.lastElem, subsoilStruct.ixx,
                            element_1d.subsoil_type_id);
                    }
                }
                #endregion

                #region Start hinge
                if (start_hinge != null)
                {
                    // A start hinge needs a 0D element at the member start. A first0dElem of 0
                    // means there is none, and an exception is thrown.
                    int first_el_1d = member.firstElem;
                    int first_el_0d = member.first0dElem;
                    if (first_el_0d == 0)
                    {
                        throw new System.Exception($"Missing start hinge in the mesh.");
                    }

                    // Every start or end hinge appends the element's transformation matrix, taken
                    // without eccentricity, to the contact list.
                    TmatEcc = fileTR.GetTrMatrixOf1dElementWithoutEcc(first_el_1d);
                    contact_0d.transformation_matrix.Add(new TransformationMatrix(TmatEcc));

                    int ixeccentricity = 0;
                    // An offset is recorded only when the hinge sits on the eccentricity. The
                    // global offset is copied into both halves of an array twice its length, so
                    // {a,b,c} becomes {a,b,c,a,b,c}. Otherwise ixeccentricity stays 0.
                    if (parts.First().start_ecc != null && parts.First().start_ecc.hingeLocation == MemberEccentricity.HingeLocation.OnEccentricity)
                    {
                        double[] TmatEccLocal = parts.First().start_ecc.GetGlobalEcc(TmatEcc);

                        double[] _gap = new double[2 * TmatEccLocal.Length];
                        for (int k = 0; k < TmatEccLocal.Length; k++)
                        {
                            _gap[k] = TmatEccLocal[k];
                            _gap[k + TmatEccLocal.Length] = TmatEccLocal[k];
                        }

                        ixeccentricity = contact_0d.AddEccentricity(_gap);
                    }

                    // The release stiffness is derived from the stiffness of the next element,
                    // first_el_1d + 1, so that element must already have an id. Both branches then
                    // replace the id that the stiffness step stored for the first element.
                    Elements_1D.Stiffness realseStiffness = new Elements_1D.Stiffness(8, 1, 0, FilPXDS.Elements_1D.GetStiffnesByValue(element_1d.stiffness, element_1d.stiffness_type_id[first_el_1d + 1]));
                    if (!element_1d.stiffness.TryGetValue(realseStiffness, out int ixStiffnessHinge))
                    {
                        ixStiffnessHinge = element_1d.stiffness.Count() + 1;
                        element_1d.stiffness.Add(realseStiffness, ixStiffnessHinge);
                        element_1d.stiffness_type_id[first_el_1d] = ixStiffnessHinge;
                    }
                    else
                    {
                        element_1d.stiffness_type_id[first_el_1d] = ixStiffnessHinge;
                    }

                    // The release type is built from the hinge components and the argument 2. The
                    // end hinge passes 1. It is deduplicated like the other types.
                    Contact0D.ReleaseType releaseType = new Contact0D.ReleaseType(start_hinge.components, 2);
                    if (!contact_0d.contact_0d_type.TryGetValue(releaseType, out int ixReleaseType))
                    {
                        ixReleaseType = contact_0d.contact_0d_type.Count() + 1;
                        contact_0d.contact_0d_type.Add(releaseType, ixReleaseType);
                    }

                    // Zapsání kloubu do struktury
                    (int a, int b) nodes1d = mesh.GetElem1dNodes(first_el_1d);
                    // The contact record joins the 1D element and its 0D element and carries the
                    // element's two end nodes, the release stiffness id just set and the number of
                    // released components.
                    contact_0d.contact0d.Add(new Contact0D.Contact0dData(member_id,
                        first_el_1d, first_el_0d, ixReleaseType,
                        start_hinge.ix, ixeccentricity, nodes1d.a, nodes1d.b, element_1d.stiffness_type_id[first_el_1d], start_hinge.components.Count,
                        Contact0D.Contact0dData.e_type.hinge_start, releaseType.modif));
                }
                #endregion

                #region End hinge
                if (end_hinge != null)
                {
                    // The end hinge mirrors the start hinge. It uses the last element and
                    // last0dElem, takes the stiffness of the previous element (last_el_1d - 1),
                    // reads the eccentricity of the last part and builds its release type with 1.
                    int last_el_1d = member.lastElem;
                    int last_el_0d = member.last0dElem;
                    if (last_el_0d == 0)
                    {
                        throw new System.Exception($"Missing end hinge in the mesh.");
                    }

                    TmatEcc = fileTR.GetTrMatrixOf1dElementWithoutEcc(last_el_1d);
                    contact_0d.transformation_matrix.Add(new TransformationMatrix(TmatEcc));

                    int ixeccentricity = 0;
                    // The end hinge reads its eccentricity from the last part.
                    if (parts.Last().end_ecc != null && parts.Last().end_ecc.hingeLocation == MemberEccentricity.HingeLocation.OnEccentricity)
                    {
                        double[] TmatEccLocal = parts.Last().end_ecc.GetGlobalEcc(TmatEcc);

                        double[] _gap = new double[2 * TmatEccLocal.Length];
                        for (int k = 0; k < TmatEccLocal.Length; k++)
                        {
                            _gap[k] = TmatEccLocal[k];
                            _gap[k + TmatEccLocal.Length] = TmatEccLocal[k];
                        }

                        ixeccentricity = contact_0d.AddEccentricity(_gap);
                    }

                    // Derived from the previous element's stiffness, because the last element's
                    // own id is overwritten just below.
                    Elements_1D.Stiffness realseStiffness = new Elements_1D.Stiffness(8, 1, 0, FilPXDS.Elements_1D.GetStiffnesByValue(element_1d.stiffness, element_1d.stiffness_type_id[last_el_1d - 1]));
                    if (!element_1d.stiffness.TryGetValue(realseStiffness, out int ixStiffnessHinge))
                    {
                        ixStiffnessHinge = element_1d.stiffness.Count() + 1;
                        element_1d.stiffness.Add(realseStiffness, ixStiffnessHinge);
                        element_1d.stiffness_type_id[last_el_1d] = ixStiffnessHinge;
                    }
                    else
                    {
                        element_1d.stiffness_type_id[last_el_1d] = ixStiffnessHinge;
                    }

                    Contact0D.ReleaseType releaseType = new Contact0D.ReleaseType(end_hinge.components, 1);
                    if (!contact_0d.contact_0d_type.TryGetValue(releaseType, out int ixReleaseType))
                    {
                        ixReleaseType = contact_0d.contact_0d_type.Count() + 1;
                        contact_0d.contact_0d_type.Add(releaseType, ixReleaseType);
                    }

                    // Zapsání kloubu do struktury
                    (int a, int b) nodes1d = mesh.GetElem1dNodes(last_el_1d);
                    contact_0d.contact0d.Add(new Contact0D.Contact0dData(member_id,
                        last_el_1d, last_el_0d, ixReleaseType,
                        end_hinge.ix, ixeccentricity, nodes1d.a, nodes1d.b, element_1d.stiffness_type_id[last_el_1d], end_hinge.components.Count,
                        Contact0D.Contact0dData.e_type.hinge_end, releaseType.modif));
                }
                #endregion

                #region Rotation
                // Each element of the member gets a rotation id. Equal rotation records share one
                // id.
                if (rotation != null)
                {
                    Elements_1D.Rotation rotationToUse = null;
                    for (int i = member.firstElem; i < member.lastElem + 1; i++)
                    {
                        int shift = 0;
                        // When the member ends in a 0D element, the last element takes the
                        // rotation computed at the element before it.
                        if (i == member.lastElem)
                        {
                            if (member.last0dElem != 0)
                            {
                                shift = -1;
                            }
                        }

                        // A RotationByAngle is computed once, at the first element, and reused for
                        // every element. Other rotation kinds are computed for each element.
                        if (i == member.firstElem || rotation.GetType() != typeof(RotationByAngle))
                        {
                            rotationToUse = FilPXDS.Elements_1D.GetRotation(rotation, i + shift, mesh);
                        }
                        if (!element_1d.rotation.TryGetValue(rotationToUse, out int value))
                        {
                            value = element_1d.rotation.Count() + 1;
                            element_1d.rotation.Add(rotationToUse, value);
                        }

                        element_1d.rotation_type_id.Add(i, value);
                    }
                }

                #endregion
            }
        }
    }
}
