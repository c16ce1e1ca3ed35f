/*
 * Builds the stiffness parameter records used by 3D elements and stores them as fixed 248-byte
 * binary records. A record can come from a surface release, from air pressure and temperature,
 * from a contact solid, from a solid material, from an existing record with new D-terms, or from a
 * byte array. The byte reader and the instance Write must keep the same field order, and
 * StiffnessComparer lets callers collect equal records as dictionary keys before the static Write
 * emits them and fills the header's table offset, record size and count. Function adds two
 * helpers: one maps an element-number range to a type index, the other turns a 1D member
 * nonlinearity into a negative code with up to two coefficients.
 */
using System;
using System.Collections.Generic;
using static SolverM.VelkaData.FiniteElementData;

namespace SolverM
{
    public partial class FilPXDS
    {

        public partial class Elements_3D
        {
            public partial class Stiffness
            {
                /// <summary>
                /// The values run 1 to 8 in declaration order. Write stores this number and
                /// GetNonstiffType maps it back, so inserting or reordering members changes how
                /// stored records are read.
                /// </summary>
                public enum stiffness_element_type { Standard = 1, ContactPlane, Soil, Air, ContactQuad, ContactSurface, FemPnLin, XFEM };

                /// <summary>
                /// Builds a ContactSurface record from a release. D11, D22 and D33 hold a
                /// per-direction type code: 1 for a linear spring, or minus the function number for
                /// function and inefficacy springs. D44, D55 and D66 hold the matching spring
                /// constant.
                /// </summary>
                public Stiffness(VelkaData.SurfaceReleaseType release)
                {
                    // If rigid is true, the given constant is replaced by 1.0e10. If rigid is null
                    // or false, c is kept. Example: a rigid x spring with c = 500 sets D11 = type
                    // and D44 = 1.0e10.
                    void directionvalue(VelkaData.direction direction, bool? rigid, double value, int type)
                    {
                        if (rigid != null)
                        {
                            if (rigid == true) value = 1.0e10;
                        }
                        // A direction value other than x, y or z matches no case, so nothing is
                        // changed.
                        switch (direction)
                        {
                            case VelkaData.direction.x:
                                D11 = type;
                                D44 = value;
                                break;
                            case VelkaData.direction.y:
                                D22 = type;
                                D55 = value;
                                break;
                            case VelkaData.direction.z:
                                D33 = type;
                                D66 = value;
                                break;
                        }
                    }

                    NONSTIFF = stiffness_element_type.ContactSurface;
                    ContNorm = 1;
                    // The defaults of 1.0 make any direction with no component read as the linear
                    // type code 1. D44, D55 and D66 are not reset here and keep their prior values
                    // for such directions.
                    D11 = D22 = D33 = 1.0;

                    // Components are applied in list order, so a later component in the same
                    // direction overwrites an earlier one. An empty list leaves only the defaults
                    // set above.
                    for (int i = 0; i < release.components.Count; i++)
                    {
                        switch (release.components[i])
                        {
                            case VelkaData.Spring_inefficacy spring_Inefficacy:
                                // The function number is negated so that function-driven springs
                                // are told apart from the positive linear code. Example: nfunction
                                // 3 in direction y gives D22 = -3.
                                directionvalue(spring_Inefficacy.direction, spring_Inefficacy.rigid, spring_Inefficacy.c, -(int)spring_Inefficacy.nfunction);
                                continue;
                            case VelkaData.Spring_function spring_Function:
                                directionvalue(spring_Function.direction, spring_Function.rigid, spring_Function.c, -(int)spring_Function.nfunction);
                                continue;
                            case VelkaData.Spring_linear spring_Linear:
                                directionvalue(spring_Linear.direction, spring_Linear.rigid, spring_Linear.c, 1);
                                continue;
                            default:
                                // Any other component type stops construction, and the exception
                                // names the type.
                                throw new Exception("Unknown realese type\"" + release.components[i].GetType().ToString() + "\"!");
                        }
                    }
                }



                /// <summary>
                /// Builds an Air record. D11 and E both hold the pressure. D22 holds the
                /// temperature minus 273.15, while Mi keeps the unshifted temperature.
                /// </summary>
                public Stiffness(double pp, double temperature)
                {
                    NONSTIFF = stiffness_element_type.Air;
                    D11 = pp;       // tlak
                    D22 = temperature - 273.15;       // teplota         
                    E = pp;         // tlak
                    Mi = temperature; // teplota
                    // G uses the shifted temperature in D22, not the argument. Example: pp =
                    // 100000 and temperature = 293.15 give D22 = 20 and G = 100000 / 42 ≈ 2380.95.
                    G = pp / (2.0 * (1 + D22));

                }

                /// <summary>
                /// Builds a ContactPlane record from a contact solid. The material behind the
                /// contact supplies the elastic values, the three shear inputs choose the ContSmyk
                /// mode, and perpendicular_contact chooses ContNorm. height is used only when
                /// SmykTuh is derived from G.
                /// </summary>
                public Stiffness(VelkaData.Contact_solid contact_solid, VelkaData.Materials mat, double height)
                {
                    // mat_id stays null when the contact gives no material id. That case skips the
                    // material lookup and marks both the normal and the shear direction as rigid
                    // instead.
                    int? mat_id = null;
                    switch (contact_solid)
                    {
                        case VelkaData.ContactSolidBySolid contact_Solid_By_Solid:
                            mat_id = contact_Solid_By_Solid.solid.physical_properties.GetMaterialId();
                            NONSTIFF = stiffness_element_type.ContactPlane;
                            break;
                        case VelkaData.ContactSolidBySurfaces contact_Solid_By_Surfaces:
                            mat_id = contact_Solid_By_Surfaces.material_id;
                            NONSTIFF = stiffness_element_type.ContactPlane;
                            break;
                        default:
                            throw new Exception("Unknown contact solid \"" + contact_solid.GetType().ToString() + "\"!");
                    }

                    if (mat_id.HasValue)
                    {
                        // materialIds maps a material id to its index in mat.material. An id with
                        // no entry throws, and the message names both the id and the contact.
                        if (mat.materialIds.TryGetValue(mat_id.Value, out int n_mat))
                        {
                            mat.material[n_mat].TryGetMaterialParametres(out double E_1, out double mi_1, out double G_1, out double[] A0_1, out double strech_1, out VelkaData.StructureModification.SurfaceModification mod1);

                            // A Tsai-Wu solid sets only E and G here. Any other material also
                            // fills D33, D44, D55, SmykTuh, Mi and the three thermal coefficients,
                            // so A0_1 must have at least three entries.
                            if (mat.material[n_mat] is VelkaData.Material_orthotropic_plastic_tsai_wu_solid)
                            {
                                E = E_1;
                                G = G_1;
                            }
                            else
                            {
                                E = E_1;
                                G = G_1;
                                D33 = E_1;
                                D44 = D55 = SmykTuh = G_1;
                                Mi = mi_1;
                                AlfaX = A0_1[0];
                                AlfaY = A0_1[1];
                                AlfaZ = A0_1[2];
                            }
                        }
                        else throw new Exception("Missing material id: " + mat_id.Value.ToString() + " referenced in contact solid: " + contact_solid.ToString());
                    }
                    else rigid_normal_direction = rigid_shear_direction = 1;
                    // Each shear input equal to positive infinity counts as not given, and the
                    // combination picks the mode. None given: 0, or 1 when dep_on_perp_contact.
                    // Friction only: 4. Limit only: 5. c and friction: 2. c and limit: 3. c only:
                    // 1.
                    if ((contact_solid.shear_c == double.PositiveInfinity) && (contact_solid.shear_limit == double.PositiveInfinity) && (contact_solid.friction_coef == double.PositiveInfinity))
                    {
                        ContSmyk = contact_solid.dep_on_perp_contact ? 1 : 0;
                        if (contact_solid.dep_on_perp_contact)
                        {
                            // The shear stiffness is derived from the material G over the contact
                            // height. Example: G = 1000 and height = 0.5 give SmykTuh = 1000 / 0.5
                            // * 2 = 4000.
                            SmykTuh = G / height * 2.0;
                        }
                    }
                    else if ((contact_solid.shear_c == double.PositiveInfinity) && (contact_solid.shear_limit == double.PositiveInfinity) && (contact_solid.friction_coef != double.PositiveInfinity))
                    {
                        ContSmyk = 4;
                        SoucTreni = contact_solid.friction_coef;
                    }
                    else if ((contact_solid.shear_c == double.PositiveInfinity) && (contact_solid.shear_limit != double.PositiveInfinity) && (contact_solid.friction_coef == double.PositiveInfinity))
                    {
                        ContSmyk = 5;
                        TauMax = contact_solid.shear_limit;
                    }
                    else if ((contact_solid.shear_c != double.PositiveInfinity) && (contact_solid.shear_limit == double.PositiveInfinity) && (contact_solid.friction_coef != double.PositiveInfinity))
                    {
                        ContSmyk = 2;
                        SmykTuh = contact_solid.shear_c;
                        SoucTreni = contact_solid.friction_coef;
                    }
                    else if ((contact_solid.shear_c != double.PositiveInfinity) && (contact_solid.shear_limit != double.PositiveInfinity) && (contact_solid.friction_coef == double.PositiveInfinity))
                    {
                        ContSmyk = 3;
                        SmykTuh = contact_solid.shear_c;
                        TauMax = contact_solid.shear_limit;
                    }
                    else if ((contact_solid.shear_c != double.PositiveInfinity) && (contact_solid.shear_limit == double.PositiveInfinity) && (contact_solid.friction_coef == double.PositiveInfinity))
                    {
                        // Limit with friction, and all three given together, match none of these
                        // branches, so ContSmyk, SmykTuh, SoucTreni and TauMax keep their prior
                        // values.
                        ContSmyk = 1;
                        SmykTuh = contact_solid.shear_c;
                    }
                    // Full force transmission maps to 0, failure under tension to 1, and failure
                    // under compression to 2. Any other value leaves ContNorm unchanged.
                    switch (contact_solid.perpendicular_contact)
                    {
                        case VelkaData.Contact_solid.perp_cont_type.FullForceTransmission:
                            ContNorm = 0;
                            break;
                        case VelkaData.Contact_solid.perp_cont_type.FailureUnderTension:
                            ContNorm = 1;
                            break;
                        case VelkaData.Contact_solid.perp_cont_type.FailureUnderConprecion:
                            ContNorm = 2;
                            break;
                    };
                }

                /// <summary>
                /// Builds a record from a solid material. For Standard elements the element type
                /// and NCSS are chosen first, then the material type fills the D-terms. For any
                /// other elem_type, NONSTIFF is not set by this constructor, but the D-terms are
                /// still filled.
                /// </summary>
                public Stiffness(VelkaData.Material material, int? visco_id, stiffness_element_type elem_type, ref Dictionary<(int, int?), int> list_material_viscosity_id)
                {
                    if (elem_type == stiffness_element_type.Standard)
                    {
                        NONSTIFF = stiffness_element_type.Standard;

                        // The check compares exact runtime types, so a subclass of the isotropic
                        // linear elastic material is also treated as a nonlinear FemPnLin
                        // material.
                        if (material.GetType() != typeof(VelkaData.Material_isotropic_linear_elastic))
                        {
                            NONSTIFF = stiffness_element_type.FemPnLin;

                            // TakeOrAddMaterialId keys the shared dictionary by the pair of
                            // material id and viscosity id. The same pair yields the same NCSS
                            // across calls, which is why the dictionary is passed by ref and
                            // reused between elements.
                            NCSS = FilePNL_INB.Materials.TakeOrAddMaterialId((material.id, visco_id), ref list_material_viscosity_id);
                        }


                        // if element is XFEM analysis=> surface material to element

                        if (material.XFemDiscontinuity == true)
                        {
                            // XFEM is checked after FemPnLin and overrides it, even for a linear
                            // isotropic material. NCSS comes from the same shared dictionary keyed
                            // by material id and viscosity id.
                            NONSTIFF = stiffness_element_type.XFEM;


                            NCSS = FilePNL_INB.Materials.TakeOrAddMaterialId((material.id, visco_id), ref list_material_viscosity_id);
                        }
                    }
                    // This switch runs for every elem_type, not only Standard. The orthotropic
                    // matrix case below also resets NONSTIFF and NCSS.
                    switch (material)
                    {
                        case VelkaData.Material_orthotropic_plastic_tsai_wu_solid plastic_Tsai_Wu_Solid:
                            // mmmm is the common denominator: 1 − (ν_yz² + ν_xz² + ν_xy²) −
                            // 2·ν_yz·ν_xz·ν_xy. With all three Poisson ratios at zero it equals 1.
                            double mmmm = 1 - (plastic_Tsai_Wu_Solid.poisson_yz * plastic_Tsai_Wu_Solid.poisson_yz + plastic_Tsai_Wu_Solid.poisson_xz * plastic_Tsai_Wu_Solid.poisson_xz + plastic_Tsai_Wu_Solid.poisson_xy * plastic_Tsai_Wu_Solid.poisson_xy) - 2 *
                                 plastic_Tsai_Wu_Solid.poisson_yz * plastic_Tsai_Wu_Solid.poisson_xz * plastic_Tsai_Wu_Solid.poisson_xy;

                            // Traced with zero Poisson ratios: D11 = Ex, D22 = Ey and D33 = Ez,
                            // while D12, D23 and D13 all become 0.
                            D11 = plastic_Tsai_Wu_Solid.Ex * (1 - plastic_Tsai_Wu_Solid.poisson_yz * plastic_Tsai_Wu_Solid.poisson_yz) / mmmm;


                            D22 = plastic_Tsai_Wu_Solid.Ey * (1 - plastic_Tsai_Wu_Solid.poisson_xz * plastic_Tsai_Wu_Solid.poisson_xz) / mmmm;
                            D33 = plastic_Tsai_Wu_Solid.Ez * (1 - plastic_Tsai_Wu_Solid.poisson_xy * plastic_Tsai_Wu_Solid.poisson_xy) / mmmm;
                            D12 = plastic_Tsai_Wu_Solid.Ey * (plastic_Tsai_Wu_Solid.poisson_xy + plastic_Tsai_Wu_Solid.poisson_yz * plastic_Tsai_Wu_Solid.poisson_xz) / mmmm;
                            D23 = plastic_Tsai_Wu_Solid.Ez * (plastic_Tsai_Wu_Solid.poisson_yz + plastic_Tsai_Wu_Solid.poisson_xz * plastic_Tsai_Wu_Solid.poisson_xy) / mmmm;
                            D13 = plastic_Tsai_Wu_Solid.Ez * (plastic_Tsai_Wu_Solid.poisson_xz + plastic_Tsai_Wu_Solid.poisson_yz * plastic_Tsai_Wu_Solid.poisson_xy) / mmmm;
                            D44 = plastic_Tsai_Wu_Solid.Gyz;
                            D55 = plastic_Tsai_Wu_Solid.Gxz;
                            D66 = plastic_Tsai_Wu_Solid.Gxy;
                            // The scalar E, Mi and G are taken from the x modulus, the yz Poisson
                            // ratio and the yz shear modulus.
                            E = plastic_Tsai_Wu_Solid.Ex;
                            Mi = plastic_Tsai_Wu_Solid.poisson_yz;
                            G = plastic_Tsai_Wu_Solid.Gyz;
                            AlfaX = plastic_Tsai_Wu_Solid.thermal_coef_x;
                            AlfaY = plastic_Tsai_Wu_Solid.thermal_coef_y;
                            AlfaZ = plastic_Tsai_Wu_Solid.thermal_coef_z;
                            break;
                        // The nine-entry array holds the upper triangle of the normal block row by
                        // row: [0]=11, [1]=12, [2]=13, [3]=22, [4]=23, [5]=33. It then holds the
                        // three shear terms [6], [7] and [8] for D44, D55 and D66.
                        case VelkaData.Material_orthotropic_linear_elastic_solid_stiffness_matrix ortho:
                            D11 = ortho.matrix[0];
                            D22 = ortho.matrix[3];
                            D33 = ortho.matrix[5];

                            D12 = ortho.matrix[1];
                            D23 = ortho.matrix[4];
                            D13 = ortho.matrix[2];

                            D44 = ortho.matrix[6];
                            D55 = ortho.matrix[7];
                            D66 = ortho.matrix[8];

                            AlfaX = ortho.thermal_expansion_coefficient_x;
                            AlfaY = ortho.thermal_expansion_coefficient_y;
                            AlfaZ = ortho.thermal_expansion_coefficient_z;


                            // This overrides any FemPnLin or XFEM choice made above. A
                            // matrix-defined orthotropic material always ends as Standard with
                            // NCSS 0.
                            NONSTIFF = stiffness_element_type.Standard;
                            NCSS = 0;

                            break;
                        default:
                            // Every other material is treated as isotropic. The normal terms come
                            // from E and ν, while G is taken as given rather than derived from
                            // them. A0 must hold at least three thermal coefficients.
                            material.TryGetMaterialParametres(out double E_0, out double mi, out double g, out double[] A0, out double limit_stretech, out VelkaData.StructureModification.SurfaceModification mod);
                            // Example: E_0 = 210000 and mi = 0.3 give a denominator of 0.4 · 1.3 =
                            // 0.52. That yields D11 = 210000 · 0.7 / 0.52 ≈ 282692.3 and D12 =
                            // 210000 · 0.3 / 0.52 ≈ 121153.8. mi = 0.5 makes the denominator zero.
                            D11 = E_0 * (1.0 - mi) / ((1.0 - 2.0 * mi) * (1.0 + mi));
                            D22 = D11;
                            D33 = D11;
                            D12 = E_0 * mi / ((1.0 - 2.0 * mi) * (1.0 + mi));
                            D23 = D12;
                            D13 = D12;
                            D44 = g;
                            D55 = D44;
                            D66 = D44;
                            this.E = E_0;
                            this.Mi = mi;
                            this.G = g;
                            this.AlfaX = A0[0];
                            this.AlfaY = A0[1];
                            this.AlfaZ = A0[2];
                            break;
                    }



                }

                /// <summary>
                /// Copies every flag, strength value and material scalar from origin but takes the
                /// nine D-terms from fed. rigid_normal_direction, rigid_shear_direction and the
                /// reserve fields are not copied.
                /// </summary>
                public Stiffness(FilPXDS.Elements_3D.Stiffness origin, FiniteElementData3dCenter fed)
                {
                    NONSTIFF = origin.NONSTIFF;
                    ContNorm = origin.ContNorm;
                    NCSS = origin.NCSS;
                    ContSmyk = origin.ContSmyk;
                    D11 = fed.d11;
                    D22 = fed.d22;
                    D33 = fed.d33;
                    D44 = fed.d44;
                    D55 = fed.d55;
                    D66 = fed.d66;
                    D23 = fed.d23;
                    D13 = fed.d13;
                    D12 = fed.d12;
                    SmykTuh = origin.SmykTuh;
                    SoucTreni = origin.SoucTreni;
                    TauMax = origin.TauMax;
                    SigmaMax = origin.SigmaMax;
                    SigmaS = origin.SigmaS;
                    alfa1 = origin.alfa1;
                    alfa2 = origin.alfa2;
                    alfa3 = origin.alfa3;
                    E = origin.E;
                    Mi = origin.Mi;
                    G = origin.G;
                    AlfaX = origin.AlfaX;
                    AlfaY = origin.AlfaY;
                    AlfaZ = origin.AlfaZ;
                    T = origin.T;
                }

                /// <summary>
                /// Reads one record starting at start_index, in exactly the field order that the
                /// instance Write uses. start_index is a local copy, so the caller must advance its
                /// own offset by SizeOfOneWrittenStiffness per record.
                /// </summary>
                public Stiffness(VelkaData.model_type model_type, byte[] array, int start_index)
                {
                    // An unknown stored type number throws here, before any other field is read.
                    NONSTIFF = GetNonstiffType(BitConverter.ToInt32(array, start_index));
                    start_index += 4;
                    ContNorm = BitConverter.ToInt32(array, start_index);
                    start_index += 4;
                    NCSS = BitConverter.ToInt32(array, start_index);
                    start_index += 4;
                    ContSmyk = BitConverter.ToInt32(array, start_index);
                    start_index += 4;
                    // Each rigid flag occupies a single byte, converted to a signed byte.
                    rigid_normal_direction = Convert.ToSByte(array[start_index]);
                    start_index++;
                    rigid_shear_direction = Convert.ToSByte(array[start_index]);
                    start_index++;
                    reserve_short = BitConverter.ToInt16(array, start_index);
                    start_index += 2;
                    reserve_int = BitConverter.ToInt32(array, start_index);
                    start_index += 4;
                    D11 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D22 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D33 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D44 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D55 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D66 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D23 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D13 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    D12 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    SmykTuh = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    SoucTreni = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    TauMax = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    SigmaMax = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    SigmaS = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    alfa1 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    alfa2 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    alfa3 = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    E = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    Mi = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    G = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    AlfaX = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    AlfaY = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    AlfaZ = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    T = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    // The record ends with four 8-byte reserve slots. All four are read into the
                    // same field, so only the last value remains.
                    reserve_double = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    reserve_double = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    reserve_double = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                    reserve_double = BitConverter.ToDouble(array, start_index);
                    start_index += 8;
                }

                /// <summary>
                /// The byte count read by the constructor: four ints and one int (20) + two
                /// one-byte flags (2) + a short (2) = 24 bytes, plus 28 doubles × 8 = 224 bytes,
                /// for 248 in total. This value must change together with the reader and Write.
                /// </summary>
                public static int SizeOfOneWrittenStiffness()
                {
                    return 248;
                }

                /// <summary>
                /// Writes one record in the order the byte-array constructor reads it. The doubles
                /// are cast so that each takes 8 bytes.
                /// </summary>
                public void Write(System.IO.BinaryWriter bw)
                {
                    // For this int-based enum the hash code equals its numeric value (1 to 8),
                    // which GetNonstiffType maps back.
                    bw.Write(NONSTIFF.GetHashCode());
                    bw.Write(ContNorm);
                    bw.Write(NCSS);
                    bw.Write(ContSmyk);
                    bw.Write(rigid_normal_direction);
                    bw.Write(rigid_shear_direction);
                    bw.Write(reserve_short);
                    bw.Write(reserve_int);
                    bw.Write((double)D11);
                    bw.Write((double)D22);
                    bw.Write((double)D33);
                    bw.Write((double)D44);
                    bw.Write((double)D55);
                    bw.Write((double)D66);
                    bw.Write((double)D23);
                    bw.Write((double)D13);
                    bw.Write((double)D12);
                    bw.Write((double)SmykTuh);
                    bw.Write((double)SoucTreni);
                    bw.Write((double)TauMax);
                    bw.Write((double)SigmaMax);
                    bw.Write((double)SigmaS);
                    bw.Write((double)alfa1);
                    bw.Write((double)alfa2);
                    bw.Write((double)alfa3);
                    bw.Write((double)E);
                    bw.Write((double)Mi);
                    bw.Write((double)G);
                    bw.Write((double)AlfaX);
                    bw.Write((double)AlfaY);
                    bw.Write((double)AlfaZ);
                    bw.Write((double)T);
                    // The same reserve value fills all four trailing slots, so the record keeps
                    // its 248-byte size.
                    bw.Write((double)reserve_double);
                    bw.Write((double)reserve_double);
                    bw.Write((double)reserve_double);
                    bw.Write((double)reserve_double);
                }

                /// <summary>
                /// Writes every key as a record, in the order the dictionary enumerates its Keys.
                /// The int values are not written. Null or empty input writes nothing and leaves
                /// the header array untouched.
                /// </summary>
                public static void Write(System.IO.BinaryWriter bw, ref int[] header_array, Dictionary<FilPXDS.Elements_3D.Stiffness, int> stiffness)
                {
                    // The stream position is taken before any record is written, so the header
                    // points at the first record of the table.
                    long tab_byte = bw.BaseStream.Position;
                    int poc = stiffness?.Count ?? 0;
                    int byte_size = 0;
                    if ((stiffness != null) && (stiffness.Count > 0))
                    {
                        byte_size = FilPXDS.Elements_3D.Stiffness.SizeOfOneWrittenStiffness();
                        foreach (FilPXDS.Elements_3D.Stiffness sti in stiffness.Keys)
                        {
                            sti.Write(bw);
                        }
                        header_array[(int)FilPXDS.Header.e_ix.PX_3D_TUH_BYTE] = byte_size;
                        // The checked cast throws an OverflowException if the table starts beyond
                        // int.MaxValue bytes into the stream.
                        header_array[(int)FilPXDS.Header.e_ix.PX_3D_TUH_TAB] = checked((int)tab_byte);
                        header_array[(int)FilPXDS.Header.e_ix.PX_3D_TUH_POC] = poc;
                    }
                }

                /// <summary>
                /// Same as the dictionary overload, but records follow list index order and
                /// duplicates in the list are written as they are.
                /// </summary>
                public static void Write(System.IO.BinaryWriter bw, ref int[] header_array, List<FilPXDS.Elements_3D.Stiffness> stiffness)
                {
                    long tab_byte = bw.BaseStream.Position;
                    int poc = stiffness?.Count ?? 0;
                    int byte_size = 0;
                    if ((stiffness != null) && (stiffness.Count > 0))
                    {
                        byte_size = FilPXDS.Elements_3D.Stiffness.SizeOfOneWrittenStiffness();
                        for (int i = 0; i < poc; i++)
                        {
                            stiffness[i].Write(bw);
                        }
                        header_array[(int)FilPXDS.Header.e_ix.PX_3D_TUH_BYTE] = byte_size;
                        header_array[(int)FilPXDS.Header.e_ix.PX_3D_TUH_TAB] = checked((int)tab_byte);
                        header_array[(int)FilPXDS.Header.e_ix.PX_3D_TUH_POC] = poc;
                    }
                }


                /// <summary>
                /// Inverse of the enum numbering: 1 maps to Standard and so on up to 8 for XFEM.
                /// Any other number throws.
                /// </summary>
                public stiffness_element_type GetNonstiffType(int number)
                {
                    stiffness_element_type stiffness_element_type;
                    switch (number)
                    {
                        case 1:
                            stiffness_element_type = stiffness_element_type.Standard;
                            break;
                        case 2:
                            stiffness_element_type = stiffness_element_type.ContactPlane;
                            break;
                        case 3:
                            stiffness_element_type = stiffness_element_type.Soil;
                            break;
                        case 4:
                            stiffness_element_type = stiffness_element_type.Air;
                            break;
                        case 5:
                            stiffness_element_type = stiffness_element_type.ContactQuad;
                            break;
                        case 6:
                            stiffness_element_type = stiffness_element_type.ContactSurface;
                            break;
                        case 7:
                            stiffness_element_type = stiffness_element_type.FemPnLin;
                            break;
                        case 8:
                            stiffness_element_type = stiffness_element_type.XFEM;
                            break;
                        default:
                            throw new System.Exception("Unknown stiffness_element_type type");
                    }
                    return stiffness_element_type;
                }

                /// <summary>
                /// Two records are equal when their type codes, contact codes, NCSS, nine D-terms,
                /// strength values, alfa1 to alfa3, E, Mi, G, AlfaX to AlfaZ and T all match. The
                /// rigid flags and reserve fields are not compared.
                /// </summary>
                public class StiffnessComparer : IEqualityComparer<FilPXDS.Elements_3D.Stiffness>
                {
                    public bool Equals(FilPXDS.Elements_3D.Stiffness s1, FilPXDS.Elements_3D.Stiffness s2)
                    {
                        // Fields are checked one by one in the order listed, and the first
                        // mismatch falls through to return false. double.Equals treats NaN as
                        // equal to NaN.
                        if (s1.NONSTIFF.Equals(s2.NONSTIFF))
                        {
                            if (s1.ContNorm.Equals(s2.ContNorm))
                            {
                                if (s1.NCSS.Equals(s2.NCSS))
                                {
                                    if (s1.ContSmyk.Equals(s2.ContSmyk))
                                    {
                                        if (s1.D11.Equals(s2.D11))
                                        {
                                            if (s1.D22.Equals(s2.D22))
                                            {
                                                if (s1.D33.Equals(s2.D33))
                                                {
                                                    if (s1.D44.Equals(s2.D44))
                                                    {
                                                        if (s1.D55.Equals(s2.D55))
                                                        {
                                                            if (s1.D66.Equals(s2.D66))
                                                            {
                                                                if (s1.D23.Equals(s2.D23))
                                                                {
                                                                    if (s1.D13.Equals(s2.D13))
                                                                    {
                                                                        if (s1.D12.Equals(s2.D12))
                                                                        {
                                                                            if (s1.SmykTuh.Equals(s2.SmykTuh))
                                                                            {
                                                                                if (s1.SoucTreni.Equals(s2.SoucTreni))
                                                                                {
                                                                                    if (s1.TauMax.Equals(s2.TauMax))
                                                                                    {
                                                                                        if (s1.SigmaMax.Equals(s2.SigmaMax))
                                                                                        {
                                                                                            if (s1.SigmaS.Equals(s2.SigmaS))
                                                                                            {
                                                                                                if (s1.alfa1.Equals(s2.alfa1))
                                                                                                {
                                                                                                    if (s1.alfa2.Equals(s2.alfa2))
                                                                                                    {
                                                                                                        if (s1.alfa3.Equals(s2.alfa3))
                                                                                                        {
                                                                                                            if (s1.E.Equals(s2.E))
                                                                                                            {
                                                                                                                if (s1.Mi.Equals(s2.Mi))
                                                                                                                {
                                                                                                                    if (s1.G.Equals(s2.G))
                                                                                                                    {
                                                                                                                        if (s1.AlfaX.Equals(s2.AlfaX))
                                                                                                                        {
                                                                                                                            if (s1.AlfaY.Equals(s2.AlfaY))
                                                                                                                            {
                                                                                                                                if (s1.AlfaZ.Equals(s2.AlfaZ))
                                                                                                                                {
                                                                                                                                    return s1.T.Equals(s2.T);
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        return false;
                    }

                    public int GetHashCode(FilPXDS.Elements_3D.Stiffness obj)
                    {
                        // Only D11 feeds the hash, which stays consistent with Equals. Records
                        // that differ only in other fields share a hash, and Equals then separates
                        // them.
                        return obj.D11.GetHashCode();
                    }
                }
            }
        }


        /// <summary>
        /// Holds static helpers that need no instance state.
        /// </summary>
        [Serializable]
        public class Function
        {
            /// <summary>
            /// Maps every element number from first_elem to last_elem inclusive to index. Example:
            /// 5..7 adds keys 5, 6 and 7. If last_elem &lt; first_elem, nothing is added, and
            /// Dictionary.Add throws on an element number that is already present.
            /// </summary>
            public static void Elements_write_type_macro_to_all_elements(int first_elem, int last_elem, int index, Dictionary<int, int> dictionary_type)
            {
                for (int i = 0; i < last_elem - first_elem + 1; i++)
                {
                    int value = first_elem + i;
                    // write type stiffness and ns-cess in element
                    dictionary_type.Add(value, index);
                }
            }
            /// <summary>
            /// Returns a negative code for the member nonlinearity, with up to two coefficients in
            /// coef_1 and coef_2. Null, prestressing, or an unmatched combination of limits returns
            /// 0 with both coefficients at 0. an is read only for tearing, and the length, section
            /// and material only for buckling.
            /// </summary>
            public static int Elements_1D_nonlinear_physical(VelkaData.AnalysisSettings an, VelkaData.MemberNonlinearity nonlinearity, double lenght_member, VelkaData.MemberSection start_section, VelkaData.Material material, out double coef_1, out double coef_2)
            {
                int ns_index = 0;            //index of non-stiffness condition
                coef_1 = 0;
                coef_2 = 0;
                //nonlinear part of solution
                if (nonlinearity != null)
                {
                    switch (nonlinearity)
                    {
                        case VelkaData.MemberNonlinearity_prestressing memberNonlinearity_Prestressing:
                            break;
                        case VelkaData.MemberNonlinearity_buckling memberNonlinearity_Buckling:
                            // Buckling uses code -2 with coef_1 set to the negated critical
                            // buckling force for this length, section and material.
                            ns_index = -2;
                            // zadej coeffic tenzní zatížení a MDD :  α_hr
                            coef_1 = -VelkaData.Sections.GetCriticalForceBuckling(lenght_member, start_section, material);
                            break;
                        case VelkaData.MemberNonlinearity_gap memberNonlinearity_Gap:
                            // Positive infinity means no positive gap, and negative infinity means
                            // no negative gap. A negative gap alone gives -5 and a positive gap
                            // alone gives -6. Both gaps give -7, with the negative gap in coef_2
                            // and the positive gap in coef_1.
                            if ((memberNonlinearity_Gap.negative_gap < 0.0) && (memberNonlinearity_Gap.positive_gap == double.PositiveInfinity))
                            {
                                coef_1 = memberNonlinearity_Gap.negative_gap;      // lo+; lu-; centr. síla; comp
                                ns_index = -5;
                            }
                            else if ((memberNonlinearity_Gap.negative_gap == double.NegativeInfinity) && (memberNonlinearity_Gap.positive_gap > 0.0))
                            {
                                coef_1 = memberNonlinearity_Gap.positive_gap;       // lo+; compr; tensile; centr. síla; +
                                ns_index = -6;
                            }
                            else if ((memberNonlinearity_Gap.negative_gap < 0.0) && (memberNonlinearity_Gap.positive_gap > 0.0))
                            {
                                coef_2 = memberNonlinearity_Gap.negative_gap;       // comp.; tensile; centr. síla; +-
                                coef_1 = memberNonlinearity_Gap.positive_gap;
                                ns_index = -7;
                            }
                            break;
                        case VelkaData.MemberNonlinearity_yielding memberNonlinearity_Yielding:
                            // The branches are tested in order, and negative infinity also counts
                            // as < 0. A compression force of −∞ with any tension > 0, including
                            // +∞, stops at -3. Example: compression −50 with tension 30 reaches
                            // -9, with coef_1 = −50 and coef_2 = 30.
                            if ((memberNonlinearity_Yielding.compresion_force == double.NegativeInfinity) && (memberNonlinearity_Yielding.tension_force == 0.0))
                            {
                                coef_2 = memberNonlinearity_Yielding.tension_force;
                                ns_index = -1;
                            }
                            else if ((memberNonlinearity_Yielding.compresion_force == 0.0) && (memberNonlinearity_Yielding.tension_force == double.PositiveInfinity))
                            {
                                coef_1 = memberNonlinearity_Yielding.compresion_force;
                                ns_index = -2;
                            }
                            else if ((memberNonlinearity_Yielding.compresion_force == double.NegativeInfinity) && (memberNonlinearity_Yielding.tension_force > 0.0))
                            {
                                coef_1 = memberNonlinearity_Yielding.tension_force;
                                ns_index = -3;
                            }


                            else if ((memberNonlinearity_Yielding.compresion_force < 0.0) && (memberNonlinearity_Yielding.tension_force == double.PositiveInfinity))
                            {
                                coef_1 = memberNonlinearity_Yielding.compresion_force;
                                ns_index = -4;
                            }
                            else if ((memberNonlinearity_Yielding.compresion_force < 0.0) && (memberNonlinearity_Yielding.tension_force > 0.0))
                            {
                                coef_1 = memberNonlinearity_Yielding.compresion_force;      // comp and tensile => coef1 = comp, c0ef2 = tensile
                                coef_2 = memberNonlinearity_Yielding.tension_force;
                                ns_index = -9;
                            }
                            break;
                        case VelkaData.MemberNonlinearity_tearing memberNonlinearity_Tearing:
                            // Same limit pattern as yielding, but both one-sided limits give -1
                            // and -2, and finite limits on both sides give -8. When the settings
                            // contain exclude-softening, the zero-limit cases switch to -11 or -12
                            // and carry the returned alpha in coef_1.
                            if ((memberNonlinearity_Tearing.compresion_force == double.NegativeInfinity) && (memberNonlinearity_Tearing.tension_force == 0.0))
                            {
                                coef_2 = memberNonlinearity_Tearing.tension_force;
                                if (an.ContainsExcludeSoftening(out double alpha_tension))
                                {
                                    ns_index = -11;         // α - smykový součinitel – pro excludeSoftening (tah) a 0 - pro excludeProtrudingStrength (tlak)
                                    coef_1 = alpha_tension;
                                }
                                else
                                {
                                    ns_index = -1;
                                }
                            }
                            else if ((memberNonlinearity_Tearing.compresion_force == 0.0) && (memberNonlinearity_Tearing.tension_force == double.PositiveInfinity))
                            {
                                coef_1 = memberNonlinearity_Tearing.compresion_force;
                                if (an.ContainsExcludeSoftening(out double alpha_compression))
                                {
                                    ns_index = -12;         // α - smykový součinitel – pro excludeSoftening (tah) a 0 - pro excludeProtrudingStrength (tlak)
                                    coef_1 = alpha_compression;
                                }
                                else
                                {
                                    ns_index = -2;
                                }
                            }
                            else if ((memberNonlinearity_Tearing.compresion_force == double.NegativeInfinity) && (memberNonlinearity_Tearing.tension_force > 0.0))
                            {
                                coef_1 = memberNonlinearity_Tearing.tension_force;
                                ns_index = -1;
                            }
                            else if ((memberNonlinearity_Tearing.compresion_force < 0.0) && (memberNonlinearity_Tearing.tension_force == double.PositiveInfinity))
                            {
                                coef_1 = memberNonlinearity_Tearing.compresion_force;
                                ns_index = -2;
                            }
                            else if ((memberNonlinearity_Tearing.compresion_force < 0.0) && (memberNonlinearity_Tearing.tension_force > 0.0))
                            {
                                coef_1 = memberNonlinearity_Tearing.compresion_force;
                                coef_2 = memberNonlinearity_Tearing.tension_force;
                                ns_index = -8;
                            }
                            break;
                    }
                }

                // Callers get 0 when no branch matched, so 0 also stands for a member handled as
                // linear.
                return ns_index;
            }
        }
    }
}
