/*
 * Applies per-element stiffness and eccentricity overrides to the element tables already held in
 * pxds_read, handling 1D, then 2D, then 3D entries. Each override builds a candidate record and
 * looks it up in a dictionary keyed by record whose value is its integer number. When the record
 * is absent it is added with number Count+1, and the element's entry in the stiffness or
 * eccentricity type-id map is repointed to that number. Only elements already present in the
 * stiffness type-id maps are touched, so those maps must be filled before this runs. Eccentricity
 * vectors are multiplied by the element's matrix from fileTR and combined with any eccentricity
 * the element already has before the lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolverMc;

namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class FillData
        {
            /// <summary>
            /// pxds_read is the object whose dictionaries are changed in place, while filePXDS only
            /// supplies element_2D to stiffness_2d_elements on the 2D section path. fileTR gives
            /// element matrices and gets modified_1d set, and mesh gives the macro of a 2D element.
            /// A null finiteElementData leaves everything unchanged.
            /// </summary>
            public static void FiniteElementData(VelkaData.FiniteElementData finiteElementData, FilPXDS pxds_read, FileTR fileTR, VelkaData.Mesh mesh,
                                                    VelkaData.Materials mats, VelkaData.Sections sections, ElementsSpecialChar ET, VelkaData vd, FilPXDS filePXDS)
            {
                if (finiteElementData != null)
                {
                    // Each 1D entry carries a list of element ids that all receive the same
                    // override.
                    for (int i = 0; i < finiteElementData.finite_element_data_1d_center.Count; i++)
                    {
                        VelkaData.FiniteElementData.FiniteElementData1dCenter fed = finiteElementData.finite_element_data_1d_center[i];
                        double[] eccL = new double[3];

                        for (int j = 0; j < fed.elementIds.Count; j++)
                        {
                            int ei = fed.elementIds[j];
                            // Elements without a stiffness number in the map are skipped entirely,
                            // eccentricity included.
                            if (pxds_read.element_1D.stiffness_type_id.TryGetValue(ei, out int stiff_type))
                            {
                                // Fetches the record currently registered under stiff_type, so
                                // that its settings can seed the replacement.
                                FilPXDS.Elements_1D.Stiffness elForc1D =
                                    FilPXDS.Elements_1D.GetStiffnesByValue(pxds_read.element_1D.stiffness, stiff_type);

                                // Truss members keep both their stiffness and their eccentricity
                                // unchanged.
                                if (elForc1D.member_type != (int)VelkaData.Member_line_list.truss) { 
                                    
                                    // If the section lookup below fails, st keeps the
                                    // element's current stiffness number.
                                    int st = stiff_type;                                 

                                    switch (fed.type) // zjistit vlastnost prutu (typ 1=matice, typ2= contrukcni materialy)
                                    {
                                        case VelkaData.FiniteElementData.FiniteElementData1dCenter.e_type.matrix:
                                            // The new record combines the current record with the
                                            // override data. Because the dictionary is keyed by
                                            // record, an equal record that is already registered
                                            // returns its existing number instead of being added
                                            // twice.
                                            FilPXDS.Elements_1D.Stiffness sti1 = new Elements_1D.Stiffness(elForc1D, fed);

                                            if (!(pxds_read.element_1D.stiffness.TryGetValue(sti1, out st)))
                                            {// nový stiffness
                                                // For example, with records numbered 1 to 4 present,
                                                // the new one gets 5. Numbers stay distinct only
                                                // while nothing is removed from the dictionary.
                                                st = pxds_read.element_1D.stiffness.Count + 1;
                                                pxds_read.element_1D.stiffness.Add(sti1,st);
                                            }                                        
                                
                                            break;
                                        case VelkaData.FiniteElementData.FiniteElementData1dCenter.e_type.section:
                                            // When the section id is not found, no record is built
                                            // and st keeps stiff_type, so the stiffness number is
                                            // left unchanged.
                                            if (sections.TryGetMemberSection(fed.section, out VelkaData.MemberSection member_section))
                                            {
                                                VelkaData.Material mat = VelkaData.Material.TakeMaterial(member_section, mats);
                                                VelkaData.Material mat2 = null;

                                                // A thermal material is replaced by the result of
                                                // TakeMaterial, which receives the element id and
                                                // ET's member_temperature_water, with ET passed by
                                                // ref. Any other material, null included, is used as
                                                // it is.
                                                if (mat != null && (mat.GetType() == typeof(VelkaData.Material_thermal)))
                                                {
                                                    mat2= VelkaData.Material.TakeMaterial(1, ei, mat, mats, ref ET, ET.member_temperature_water);
                                                }
                                                else
                                                {
                                                    mat2 = mat;
                                                }

                                                // The replacement keeps the member type, physical
                                                // nonlinearity, Coef1, Coef2 and Reduct of the
                                                // current record, but takes its section and material
                                                // from the override. The literal 0 and 1 are the
                                                // same for every element.
                                                FilPXDS.Elements_1D.Stiffness sti = new FilPXDS.Elements_1D.Stiffness(elForc1D.member_type, elForc1D.physical_nonlinearity,
                                                                                                                        0, member_section, 1,
                                                                                                                        elForc1D.Coef1,
                                                                                                                        elForc1D.Coef2,
                                                                                                                        elForc1D.Reduct, 
                                                                                                                        mat2);
                                                if (!(pxds_read.element_1D.stiffness.TryGetValue(sti, out st)))
                                                {// nový stiffness
                                                    st = pxds_read.element_1D.stiffness.Count + 1;
                                                    pxds_read.element_1D.stiffness.Add(sti, st);
                                                }
                                            }
                                            break;
                                        default:
                                            // Any other type stops the whole fill with an
                                            // exception, and elements already processed keep their
                                            // new numbers.
                                            throw new Exception("unknow type: " + fed.type.GetType().ToString() + " !!");
                                    }
                                    // The indexer assignment is enough here because ei is known to
                                    // be in the map already.
                                    pxds_read.element_1D.stiffness_type_id[ei] = st ;

                                    // Runs when at least one end vector is given; a missing end
                                    // goes into the record as null.
                                    if ((fed.ex_zac != null) || (fed.ex_kon != null))
                                    { // nove přiřazení
                                        fileTR.modified_1d = true;
                                        // The matrix excludes the element's current eccentricity,
                                        // so only the override vectors are transformed by it.
                                        double[] mat_el = fileTR.GetTrMatrixOf1dElementWithoutEcc(ei);
                                        FilPXDS.Elements_1D.Eccentricity ecc = new FilPXDS.Elements_1D.Eccentricity(
                                            fed.ex_zac != null ? Functions.MatrixXVector(mat_el, fed.ex_zac) : null,
                                            fed.ex_kon != null ? Functions.MatrixXVector(mat_el, fed.ex_kon) : null);
                                        int exi;
                                        // If the element already has an eccentricity number, the
                                        // last record registered under that number is passed to
                                        // ecc.Add before the lookup, so the lookup uses the
                                        // combined record. If no record carries that number, Last
                                        // throws.
                                        if (pxds_read.element_1D.eccentricity_type_id.TryGetValue(ei, out exi))
                                        {
                                            ecc.Add(pxds_read.element_1D.eccentricity.Where(x => x.Value == exi).Last().Key);
                                        }
                                        // Same numbering as for stiffness: an equal record reuses
                                        // its number, otherwise it gets Count+1.
                                        if (!(pxds_read.element_1D.eccentricity.TryGetValue(ecc, out int ecc_typ)))
                                        {// nový ecc
                                            ecc_typ = pxds_read.element_1D.eccentricity.Count + 1;
                                            pxds_read.element_1D.eccentricity.Add(ecc, ecc_typ);
                                        }
                                        // The element may not have had an eccentricity yet, so the
                                        // code adds an entry when none exists and overwrites the
                                        // one that does.
                                        if (pxds_read.element_1D.eccentricity_type_id.ContainsKey(ei))
                                        {
                                            pxds_read.element_1D.eccentricity_type_id[ei] = ecc_typ;
                                        }
                                        else
                                        {
                                            pxds_read.element_1D.eccentricity_type_id.Add(ei, ecc_typ);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // For 2D entries the type switch is chosen once per entry, and the element
                    // loop sits inside each case.
                    for (int i = 0; i < finiteElementData.finite_element_data_2d_center.Count; i++)
                    {
                        VelkaData.FiniteElementData.FiniteElementData2dCenter fed = finiteElementData.finite_element_data_2d_center[i];

                        switch (fed.type)  // zjistit vlastnost prutu (typ 1=matice, typ2= contrukcni materialy)
                        {
                            case VelkaData.FiniteElementData.FiniteElementData2dCenter.e_type.matrix:
                                for (int j = 0; j < fed.elementIds.Count; j++)
                                {
                                    int ei = fed.elementIds[j];
                                    if (pxds_read.element_2D.stiffness_type_id.TryGetValue(ei, out int stiff_type))
                                    {
                                        FilPXDS.Elements_2D.Stiffness elForcePlate =
                                            FilPXDS.Elements_2D.GetStiffnesByValue(pxds_read.element_2D.stiffness, stiff_type);

                                        // Plates whose NONSTIFF equals the truss code keep both
                                        // their stiffness and their eccentricity.
                                        if (elForcePlate.NONSTIFF != (int)VelkaData.Surface_standard.e_nonlinearity.truss)
                                        {
                                            FilPXDS.Elements_2D.Stiffness sti1 = new Elements_2D.Stiffness(elForcePlate, fed,true);

                                            if (!(pxds_read.element_2D.stiffness.TryGetValue(sti1, out int st)))
                                            {
                                                // nový stiffness
                                                st = pxds_read.element_2D.stiffness.Count + 1;
                                                pxds_read.element_2D.stiffness.Add(sti1, st);
                                            }
                                            pxds_read.element_2D.stiffness_type_id[ei] = st ;

                                            // A NaN ex_z means there is no eccentricity override;
                                            // any other value, 0 included, creates one. The local
                                            // vector has only its third component set before it is
                                            // multiplied by the element's 2D matrix.
                                            if (!(Double.IsNaN(fed.ex_z)))
                                            { // nove přiřazení
                                                double[] eccL = new double[] { 0, 0, fed.ex_z };
                                                FilPXDS.Elements_2D.Eccentricity ecc = new FilPXDS.Elements_2D.Eccentricity(
                                                Functions.MatrixXVector(fileTR.GetTrMatrixOf2dElement(ei), eccL)); ;
                                                int exi;
                                                if (pxds_read.element_2D.eccentricity_type_id.TryGetValue(ei, out exi))
                                                {
                                                    // Merges with the element's existing eccentricity
                                                    // record, exactly as on the 1D path.
                                                    ecc.Add(pxds_read.element_2D.eccentricity.Where(x => x.Value == exi).Last().Key);
                                                }
                                                if (!(pxds_read.element_2D.eccentricity.TryGetValue(ecc, out int ecc_typ)))
                                                {// nový ecc
                                                    ecc_typ = pxds_read.element_2D.eccentricity.Count + 1;
                                                    pxds_read.element_2D.eccentricity.Add(ecc, ecc_typ);
                                                }
                                                if (pxds_read.element_2D.eccentricity_type_id.ContainsKey(ei))
                                                {
                                                    pxds_read.element_2D.eccentricity_type_id[ei] = ecc_typ;
                                                }
                                                else
                                                {
                                                    pxds_read.element_2D.eccentricity_type_id.Add(ei, ecc_typ);
                                                }
                                            }
                                        }
                                    }
                                }
                                    break;

                            case VelkaData.FiniteElementData.FiniteElementData2dCenter.e_type.section:

                                for (int j = 0; j < fed.elementIds.Count; j++)
                                {
                                    int ei = fed.elementIds[j];
                                    // The macro is looked up for every listed element, even one
                                    // that is skipped by the check below.
                                    int el_mac = mesh.GetMacro2dByElement(ei);
                                    if (pxds_read.element_2D.stiffness_type_id.TryGetValue(ei, out int stiff_type))
                                    {
                                        FilPXDS.Elements_2D.Stiffness elForcePlate =
                                            FilPXDS.Elements_2D.GetStiffnesByValue(pxds_read.element_2D.stiffness, stiff_type);

                                        int st = 0;
                                           // The record is built by stiffness_2d_elements from
                                           // filePXDS.element_2D, the surface section of
                                           // fed.section, the macro, the current nonlinearity and
                                           // the integration settings in vd.surfaces, with ei
                                           // passed twice. This path has no truss check, and
                                           // mod_ei is not read.
                                           List<FilPXDS.Elements_2D.Stiffness> ss2g1 = stiffness_2d_elements( filePXDS.element_2D, fileTR, mesh, mats, sections, ET, sections.GetSurfaceSectionById(fed.section), el_mac, (VelkaData.Surface_standard.e_nonlinearity)elForcePlate.NONSTIFF, vd.surfaces.number_of_integration_points, (int)vd.surfaces.quadrature_type, ei, ei, out bool mod_ei);

                                           // Only the first record of the result is used, and an
                                           // empty list makes First throw.
                                           if (!(pxds_read.element_2D.stiffness.TryGetValue(ss2g1.First(), out st)))
                                           {// update stiffness
                                                st = pxds_read.element_2D.stiffness.Count + 1;
                                                pxds_read.element_2D.stiffness.Add(ss2g1.First(), st); 
                                           }
                                            pxds_read.element_2D.stiffness_type_id[ei] = st ;

                                        // Same eccentricity handling as on the matrix path.
                                        if (!(Double.IsNaN(fed.ex_z)))
                                        { // nove přiřazení
                                            double[] eccL = new double[] { 0, 0, fed.ex_z };
                                            FilPXDS.Elements_2D.Eccentricity ecc = new FilPXDS.Elements_2D.Eccentricity(
                                            Functions.MatrixXVector(fileTR.GetTrMatrixOf2dElement(ei), eccL)); ;
                                                int exi;
                                                if (pxds_read.element_2D.eccentricity_type_id.TryGetValue(ei, out exi))
                                                {
                                                    ecc.Add(pxds_read.element_2D.eccentricity.Where(x => x.Value == exi).Last().Key);
                                                }
                                                if (!(pxds_read.element_2D.eccentricity.TryGetValue(ecc, out int ecc_typ)))
                                            {// nový ecc
                                                ecc_typ = pxds_read.element_2D.eccentricity.Count + 1;
                                                pxds_read.element_2D.eccentricity.Add(ecc, ecc_typ);
                                            }
                                            if (pxds_read.element_2D.eccentricity_type_id.ContainsKey(ei))
                                            {
                                                pxds_read.element_2D.eccentricity_type_id[ei] = ecc_typ;
                                            }
                                            else
                                            {
                                                pxds_read.element_2D.eccentricity_type_id.Add(ei, ecc_typ);
                                            }
                                        }
                                    }
                                }
                            break;
                            default:
                                // Any other 2D type stops the fill with an exception.
                                throw new Exception("unknow type: " + finiteElementData.finite_element_data_2d_center[i].type.GetType().ToString() + " !!");
                        }
                    }

                    for (int i = 0; i < finiteElementData.finite_element_data_3d_center.Count; i++)
                    {
                        VelkaData.FiniteElementData.FiniteElementData3dCenter fed = finiteElementData.finite_element_data_3d_center[i];

                        // Solid overrides only change stiffness, and elements without a stiffness
                        // number are skipped.
                        for (int j = 0; j < fed.elementIds.Count; j++)
                        {
                            int ei = fed.elementIds[j];
                            if (pxds_read.element_3D.stiffness_type_id.TryGetValue(ei, out int stiff_type))
                            {
                                FilPXDS.Elements_3D.Stiffness elsolid =
                                        FilPXDS.Elements_3D.GetStiffnesByValue(pxds_read.element_3D.stiffness, stiff_type);

                                // Compares the hash code of NONSTIFF against the integer truss code of the element nonlinearities
                                // value, so a solid that is already truss keeps its stiffness.
                                // Solids have no eccentricity override.
                                if (elsolid.NONSTIFF.GetHashCode() != (int)VelkaData.Surface_standard.e_nonlinearity.truss)
                                {
                                    // The new record is built from the current one plus the
                                    // override, then either reuses the number of an equal record
                                    // or takes Count+1.
                                    FilPXDS.Elements_3D.Stiffness sti1 = new Elements_3D.Stiffness(elsolid, fed);

                                    if (!(pxds_read.element_3D.stiffness.TryGetValue(sti1, out int st)))
                                    {
                                        // nový stiffness
                                        st = pxds_read.element_3D.stiffness.Count + 1;
                                        pxds_read.element_3D.stiffness.Add(sti1, st);
                                    }
                                    pxds_read.element_3D.stiffness_type_id[ei] = st;
                                }
                            }
                        }
                    }    
                }
            }

        }


    }
}
