/*
 * Holds and processes the per-surface stiffness records of 2D finite elements and the subsoil
 * records attached to them. Stiffness values are filled by CalcStiffness2D from a thickness and
 * either isotropic constants or an orthotropic material. Modify may then scale them, and Write
 * puts them into the binary stream, recording the table's start position, record size and record
 * count in the header array. Equals, Compare and the nested StiffnessComparer decide whether two
 * records match, and CreateFullMatrixFromStiffness lays the bending, shear, membrane and coupling
 * terms out as an 8 by 8 matrix, which CalcStiffness2D checks for positive definiteness. Subsoil
 * records are built either from explicit coefficients or from a list of spring components.
 * CombinateSubsoilWithSoil merges a record with one from the soil input, filling missing
 * coefficients and flagging each filled one in a bit mask.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SolverMc;

namespace SolverM
{
    using StructureM  = VelkaData.StructureModification;
    using Tasks       = VelkaData.Tasks;
    
    public partial class FilPXDS
    {

        public partial class Elements_2D
        {
            /// <summary>
            /// Class for binary serialization of material nonlinear properties of shell.
            /// </summary>
            public partial class Stiffness
            {
                /// <summary>
                /// Modifies stiffness using modification structure.
                /// </summary>
                /// <param name="mod">Modification structure.</param>
                public void Modify(StructureM.SurfaceModification mod)
                {
                    // A null modification leaves every value untouched. Otherwise each term is
                    // multiplied by the factor whose two digits are its 1-based row and column in
                    // the 8 by 8 matrix of CreateFullMatrixFromStiffness: rows 1-3 are bending,
                    // 4-5 shear and 6-8 membrane. For example, DS11 sits at row 6, column 6 and
                    // takes k66, while coupling term z12 sits at row 1, column 7 and takes k17. A
                    // factor of 1 keeps a term and 0 removes it. Calling Modify twice applies the
                    // factors twice.
                    if (mod != null)
                    {
                        DB11 *= mod.k11;
                        DB22 *= mod.k22;
                        DB33 *= mod.k33;
                        DB44 *= mod.k44;
                        DB55 *= mod.k55;
                        DB12 *= mod.k12;
                        DB13 *= mod.k13;
                        DB23 *= mod.k23;
                        DB45 *= mod.k45;

                        DS11 *= mod.k66;
                        DS22 *= mod.k77;
                        DS33 *= mod.k88;
                        DS12 *= mod.k67;
                        DS13 *= mod.k68;
                        DS23 *= mod.k78;

                        // Coupling terms take the factor of their position in the off-diagonal
                        // block that links bending rows 1-3 with membrane columns 6-8, so z23 at
                        // row 2, column 8 takes k28.
                        z11 *= mod.k16;
                        z22 *= mod.k27;
                        z33 *= mod.k38;
                        z12 *= mod.k17;
                        z13 *= mod.k18;
                        z23 *= mod.k28;

                        // E and G follow the same factors as DB11 and DB44, so k11 = 0.5 halves
                        // both DB11 and E. H, Mi, Alfa12, AlfaT, T and HRVE are not scaled.
                        E *= mod.k11;
                        G *= mod.k44;
                    }
                }

                /// <summary>
                /// Serialize the instance of <see cref="Stiffness"/>.
                /// </summary>
                /// <param name="br">Binary writer</param>
                /// <param name="header_array">Header array.</param>
                /// <param name="stiffness">List of stiffnesses.</param>
                /// <param name="model_type">Type of model.</param>
                public static void Write(BinaryWriter br, ref int[] header_array, List<Stiffness> stiffness, VelkaData.model_type model_type)
                {
                    // The stream position before any record is written is the start of the table,
                    // and it ends up in the header entry PX_2D_TUH_TAB.
                    long pos = br.BaseStream.Position;
                    
                    // A null list counts as zero records. With zero records nothing is written and
                    // header_array is left as it was, so any earlier header values stay.
                    int count = stiffness != null ? stiffness.Count : 0;
                    int bytes = 0; // bytes to one stiffness class

                    if (stiffness != null && stiffness.Count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            // The layout depends only on model_type, so every record in one call
                            // has the same size, and the size from the last iteration stands for
                            // all of them. Each layout starts with the same four ints (16 bytes),
                            // followed by a model-specific set of doubles in fixed order that a
                            // reader must follow exactly.
                            switch (model_type)
                            {
                                case VelkaData.model_type.PLATE:
                                    // PLATE: 4 ints of 4 bytes plus 19 doubles of 8 bytes gives 16
                                    // + 152 = 168 bytes. The bending and shear terms DB* are
                                    // written, but no membrane or coupling terms.
                                    bytes = 168;
                                    // int 16
                                    br.Write((int)stiffness[i].NONSTIFF);
                                    br.Write((int)stiffness[i].NCSS);
                                    br.Write((int)stiffness[i].RVE);
                                    br.Write((int)stiffness[i].reserve_int);

                                    // double 19
                                    br.Write((double)stiffness[i].H);
                                    br.Write((double)stiffness[i].DB11);
                                    br.Write((double)stiffness[i].DB22);
                                    br.Write((double)stiffness[i].DB33);
                                    br.Write((double)stiffness[i].DB44);
                                    br.Write((double)stiffness[i].DB55);
                                    br.Write((double)stiffness[i].DB12);
                                    br.Write((double)stiffness[i].DB13);
                                    br.Write((double)stiffness[i].DB23);
                                    br.Write((double)stiffness[i].DB45);
                                    br.Write((double)stiffness[i].Alfa12);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].HRVE);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;

                                case VelkaData.model_type.WALL_XY:
                                    // WALL_XY: 16 + 17 × 8 = 152 bytes. The membrane terms DS* and
                                    // the two wall stress values take the place of the bending
                                    // terms.
                                    bytes = 152;
                                    // int 16
                                    br.Write((int)stiffness[i].NONSTIFF);
                                    br.Write((int)stiffness[i].NCSS);
                                    br.Write((int)stiffness[i].RVE);
                                    br.Write((int)stiffness[i].reserve_int);

                                    // double 17
                                    br.Write((double)stiffness[i].H);
                                    br.Write((double)stiffness[i].DS11);
                                    br.Write((double)stiffness[i].DS22);
                                    br.Write((double)stiffness[i].DS33);
                                    br.Write((double)stiffness[i].DS12);
                                    br.Write((double)stiffness[i].DS13);
                                    br.Write((double)stiffness[i].DS23);
                                    br.Write((double)stiffness[i].Alfa12);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].HRVE);
                                    br.Write((double)stiffness[i].wall_sigma_1);
                                    br.Write((double)stiffness[i].wall_sigma_2);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;

                                case VelkaData.model_type.SHELL:
                                case VelkaData.model_type.WARPING:
                                    // SHELL and WARPING share one layout of 16 + 32 × 8 = 272
                                    // bytes, holding the bending, membrane and coupling terms
                                    // together.
                                    bytes = 272;
                                    // int 16
                                    br.Write((int)stiffness[i].NONSTIFF);
                                    br.Write((int)stiffness[i].NCSS);
                                    br.Write((int)stiffness[i].RVE);
                                    br.Write((int)stiffness[i].reserve_int);

                                    // double 32
                                    br.Write((double)stiffness[i].H);
                                    br.Write((double)stiffness[i].DB11);
                                    br.Write((double)stiffness[i].DB22);
                                    br.Write((double)stiffness[i].DB33);
                                    br.Write((double)stiffness[i].DB44);
                                    br.Write((double)stiffness[i].DB55);
                                    br.Write((double)stiffness[i].DB12);
                                    br.Write((double)stiffness[i].DB13);
                                    br.Write((double)stiffness[i].DB23);
                                    br.Write((double)stiffness[i].DB45);
                                    br.Write((double)stiffness[i].DS11);
                                    br.Write((double)stiffness[i].DS22);
                                    br.Write((double)stiffness[i].DS33);
                                    br.Write((double)stiffness[i].DS12);
                                    br.Write((double)stiffness[i].DS13);
                                    br.Write((double)stiffness[i].DS23);
                                    br.Write((double)stiffness[i].z11);
                                    br.Write((double)stiffness[i].z22);
                                    br.Write((double)stiffness[i].z33);
                                    br.Write((double)stiffness[i].z12);
                                    br.Write((double)stiffness[i].z13);
                                    br.Write((double)stiffness[i].z23);
                                    br.Write((double)stiffness[i].Alfa12);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].HRVE);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;

                                case VelkaData.model_type.MEMBRANE:
                                    // MEMBRANE: 16 + 14 × 8 = 128 bytes, the WALL_XY fields
                                    // without the two wall stress values and the trailing reserve
                                    // double.
                                    bytes = 128;
                                    // int 16
                                    br.Write((int)stiffness[i].NONSTIFF);
                                    br.Write((int)stiffness[i].NCSS);
                                    br.Write((int)stiffness[i].RVE);
                                    br.Write((int)stiffness[i].reserve_int);

                                    // double 14
                                    br.Write((double)stiffness[i].H);
                                    br.Write((double)stiffness[i].DS11);
                                    br.Write((double)stiffness[i].DS22);
                                    br.Write((double)stiffness[i].DS33);
                                    br.Write((double)stiffness[i].DS12);
                                    br.Write((double)stiffness[i].DS13);
                                    br.Write((double)stiffness[i].DS23);
                                    br.Write((double)stiffness[i].Alfa12);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].HRVE);
                                    break;

                                default:
                                    // Any other model type throws on the first record before any
                                    // of its bytes are written, because the switch is evaluated
                                    // ahead of the writes.
                                    throw new Exception("Unknown model type:\"" + model_type.ToString() + "\".");
                            }
                        }

                        // The header receives the size of one record, the table start offset and
                        // the record count, each indexed through GetHashCode of the matching enum
                        // entry.
                        header_array[Header.e_ix.PX_2D_TUH_BYTE.GetHashCode()] = bytes;
                        // The checked cast throws OverflowException, instead of wrapping to a
                        // negative offset, if the table starts beyond int.MaxValue bytes into the
                        // stream.
                        header_array[Header.e_ix.PX_2D_TUH_TAB.GetHashCode()] = checked((int)pos);
                        header_array[Header.e_ix.PX_2D_TUH_POC.GetHashCode()] = count;
                    }
                }

                /// <summary>
                /// Builds a symmetric 8 by 8 matrix as 64 values in row-major order. Indices 0-2
                /// are bending, 3-4 transverse shear and 5-7 membrane, and the z coupling terms
                /// link the bending and membrane blocks on both sides of the diagonal. Shear is
                /// decoupled from both blocks, so every entry between the shear rows and the other
                /// rows is zero. Entry (r, c) lies at index 8r + c; for example, DB45 sits at (3,
                /// 4) = index 28 and at (4, 3) = index 35.
                /// </summary>
                public static double[] CreateFullMatrixFromStiffness(Stiffness s)
                {
                    return new double[]
                    {
                        s.DB11, s.DB12, s.DB13, 0, 0, s.z11, s.z12, s.z13,
                        s.DB12, s.DB22, s.DB23, 0, 0, s.z12, s.z22, s.z23,
                        s.DB13, s.DB23, s.DB33, 0, 0, s.z13, s.z23, s.z33,
                        0, 0, 0, s.DB44, s.DB45, 0, 0, 0,
                        0, 0, 0, s.DB45, s.DB55, 0, 0, 0,
                        s.z11, s.z12, s.z13, 0, 0, s.DS11, s.DS12, s.DS13,
                        s.z12, s.z22, s.z23, 0, 0, s.DS12, s.DS22, s.DS23,
                        s.z13, s.z23, s.z33, 0, 0, s.DS13, s.DS23, s.DS33,
                    };
                }

                /// <summary>
                /// Returns none when Equals reports a full match. Otherwise listed fields are
                /// passed pairwise to FilPXDS.Compare in a fixed order: G first, then the DB, DS
                /// and z terms, then E. The first result other than none is returned. A record that
                /// differs only in fields outside this chain, such as H, Mi or NCSS, fails Equals
                /// yet still comes back as none. Both arguments must be non-null, because Equals
                /// reads their fields directly.
                /// </summary>
                public static e_stiff_change Compare(Stiffness s_old, Stiffness s_new)
                {
                    e_stiff_change retval = e_stiff_change.none;

                    if (Stiffness.Equals(s_old, s_new))
                    {
                        retval = e_stiff_change.none;
                    }
                    else
                    {
                        retval = FilPXDS.Compare(s_old.G, s_new.G);
                        if (retval == e_stiff_change.none)
                        {
                            retval = FilPXDS.Compare(s_old.G, s_new.G);
                            if (retval == e_stiff_change.none)
                            {
                                retval = FilPXDS.Compare(s_old.DB11, s_new.DB11);
                                if (retval == e_stiff_change.none)
                                {
                                    retval = FilPXDS.Compare(s_old.DB22, s_new.DB22);
                                    if (retval == e_stiff_change.none)
                                    {
                                        retval = FilPXDS.Compare(s_old.DB33, s_new.DB33);
                                        if (retval == e_stiff_change.none)
                                        {
                                            retval = FilPXDS.Compare(s_old.DB44, s_new.DB44);
                                            if (retval == e_stiff_change.none)
                                            {
                                                retval = FilPXDS.Compare(s_old.DB55, s_new.DB55);
                                                if (retval == e_stiff_change.none)
                                                {
                                                    retval = FilPXDS.Compare(s_old.DB12, s_new.DB12);
                                                    if (retval == e_stiff_change.none)
                                                    {
                                                        retval = FilPXDS.Compare(s_old.DB13, s_new.DB13);
                                                        if (retval == e_stiff_change.none)
                                                        {
                                                            retval = FilPXDS.Compare(s_old.DB23, s_new.DB23);
                                                            if (retval == e_stiff_change.none)
                                                            {
                                                                retval = FilPXDS.Compare(s_old.DB45, s_new.DB45);
                                                                if (retval == e_stiff_change.none)
                                                                {
                                                                    retval = FilPXDS.Compare(s_old.DS11, s_new.DS11);
                                                                    if (retval == e_stiff_change.none)
                                                                    {
                                                                        retval = FilPXDS.Compare(s_old.DS22, s_new.DS22);
                                                                        if (retval == e_stiff_change.none)
                                                                        {
                                                                            retval = FilPXDS.Compare(s_old.DS33, s_new.DS33);
                                                                            if (retval == e_stiff_change.none)
                                                                            {
                                                                                retval = FilPXDS.Compare(s_old.DS12, s_new.DS12);
                                                                                if (retval == e_stiff_change.none)
                                                                                {
                                                                                    retval = FilPXDS.Compare(s_old.DS13, s_new.DS13);
                                                                                    if (retval == e_stiff_change.none)
                                                                                    {
                                                                                        retval = FilPXDS.Compare(s_old.DS23, s_new.DS23);
                                                                                        if (retval == e_stiff_change.none)
                                                                                        {
                                                                                            retval = FilPXDS.Compare(s_old.z11, s_new.z11);
                                                                                            if (retval == e_stiff_change.none)
                                                                                            {
                                                                                                retval = FilPXDS.Compare(s_old.z22, s_new.z22);
                                                                                                if (retval == e_stiff_change.none)
                                                                                                {
                                                                                                    retval = FilPXDS.Compare(s_old.z33, s_new.z33);
                                                                                                    if (retval == e_stiff_change.none)
                                                                                                    {
                                                                                                        retval = FilPXDS.Compare(s_old.z12, s_new.z12);
                                                                                                        if (retval == e_stiff_change.none)
                                                                                                        {
                                                                                                            retval = FilPXDS.Compare(s_old.z13, s_new.z13);
                                                                                                            if (retval == e_stiff_change.none)
                                                                                                            {
                                                                                                                retval = FilPXDS.Compare(s_old.z23, s_new.z23);
                                                                                                                if (retval == e_stiff_change.none)
                                                                                                                {
                                                                                                                    retval = FilPXDS.Compare(s_old.E, s_new.E);
                                                                                                                    if (retval == e_stiff_change.none)
                                                                                                                    {
                                                                                                                        retval = FilPXDS.Compare(s_old.G, s_new.G);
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

                    return retval;
                }

                /// <summary>
                /// Compares field by field with no tolerance, so two values that differ in the last
                /// bit count as different, while the numeric Equals methods treat NaN as equal to
                /// NaN, unlike ==. RVE, HRVE and the reserve fields are not compared, and both
                /// arguments must be non-null. Because this static method takes two Stiffness
                /// parameters, a call like Stiffness.Equals(a, b) binds here rather than to
                /// object.Equals(object, object).
                /// </summary>
                public static bool Equals(Stiffness s1, Stiffness s2)
                {

                    if (s1.NONSTIFF.Equals(s2.NONSTIFF)
                        && s1.NCSS.Equals(s2.NCSS)
                        && s1.NCSS_s.Equals(s2.NCSS_s)
                        && s1.H.Equals(s2.H)
                        && s1.DB11.Equals(s2.DB11)
                        && s1.DB22.Equals(s2.DB22)
                        && s1.DB33.Equals(s2.DB33)
                        && s1.DB44.Equals(s2.DB44)
                        && s1.DB55.Equals(s2.DB55)
                        && s1.DB12.Equals(s2.DB12)
                        && s1.DB13.Equals(s2.DB13)
                        && s1.DB23.Equals(s2.DB23)
                        && s1.DB45.Equals(s2.DB45)
                        && s1.DS11.Equals(s2.DS11)
                        && s1.DS22.Equals(s2.DS22)
                        && s1.DS33.Equals(s2.DS33)
                        && s1.DS12.Equals(s2.DS12)
                        && s1.DS13.Equals(s2.DS13)
                        && s1.DS23.Equals(s2.DS23)
                        && s1.z11.Equals(s2.z11)
                        && s1.z22.Equals(s2.z22)
                        && s1.z33.Equals(s2.z33)
                        && s1.z12.Equals(s2.z12)
                        && s1.z13.Equals(s2.z13)
                        && s1.z23.Equals(s2.z23)
                        && s1.Alfa12.Equals(s2.Alfa12)
                        && s1.E.Equals(s2.E)
                        && s1.Mi.Equals(s2.Mi)
                        && s1.G.Equals(s2.G)
                        && s1.AlfaT.Equals(s2.AlfaT)
                        && s1.T.Equals(s2.T)
                        && s1.wall_sigma_1.Equals(s2.wall_sigma_1)
                        && s1.wall_sigma_2.Equals(s2.wall_sigma_2)
                        && s1.physical_properties.Equals(s2.physical_properties)
                        ) { return true; }

                    return false;
                }

                /// <summary>
                /// Fills the stiffness terms from a thickness. When matt is null the isotropic
                /// constants E, G and Mi are used; otherwise one of four orthotropic material kinds
                /// is tested in order, and the first match fills the terms and returns. A material
                /// of any other kind leaves every field unchanged. Terms that no branch assigns,
                /// such as DB13, DB23, DB45 and the z coupling terms, keep whatever values the
                /// instance already held.
                /// </summary>
                private void CalcStiffness2D(double thickness, double E, double G, double Mi, VelkaData.Material matt, int elem_id)
                {
                    if (matt == null)
                    {
                        H = thickness;
                        this.E = E;
                        this.Mi = Mi;
                        this.G = G;
                        // Isotropic plate bending stiffness is E·t³/(12(1−Mi²)). With E = 30000, t
                        // = 0.2 and Mi = 0.2: 30000 × 0.008 = 240, and dividing by 12 × 0.96 =
                        // 11.52 gives DB11 ≈ 20.83. Then DB33 = 20.83 × 0.8 / 2 ≈ 8.33 and DB12 =
                        // 0.2 × 20.83 ≈ 4.17. An Mi of ±1 makes the denominator zero and yields an
                        // infinite value rather than an exception.
                        DB11 = (E * Math.Pow(thickness, 3)) / (12.0d * (1.0d - Mi * Mi));
                        DB22 = DB11;
                        DB33 = DB11 * (1.0d - Mi) / 2.0d;
                        // Transverse shear stiffness applies the factor π²/12 ≈ 0.822 to t·G. With
                        // t = 0.2 and G = 12500 this gives about 2056, the same in both
                        // directions.
                        DB44 = Math.Pow(Math.PI, 2) / 12.0d * thickness * G;
                        DB55 = DB44;
                        DB12 = Mi * DB11;

                        // Membrane stiffness is E·t/(1−Mi²). With the numbers above, DS11 = 6000 /
                        // 0.96 = 6250 and DS12 = 1250. DS33 = 30000 / 2.4 × 0.2 = 2500 comes from
                        // E and Mi, not from the G argument.
                        DS11 = (E * thickness) / (1.0d - Mi * Mi);
                        DS22 = DS11;
                        DS33 = (E / (2.0d * (1.0d + Mi))) * thickness;
                        DS12 = Mi * DS11;
    
                        return;
                    }

                    // Orthotropic layer given as a stiffness matrix. The stored E and Mi are the
                    // arguments passed in, and G is the larger of the two transverse shear moduli.
                    // matrix[0], [3], [5] and [1] feed the 11, 22, 33 and 12 terms, with bending
                    // scaled by t³/12 and membrane by t. With t = 0.3, a matrix[0] of 1000 gives
                    // DB11 = 1000 × 0.027 / 12 = 2.25 and DS11 = 300.
                    if (matt is VelkaData.Material_orthotropic_linear_elastic_stiffness_matrix_layer mm)
                    {
                        H = thickness;
                        this.E = E;
                        this.Mi = Mi;
                        this.G = Math.Max(mm.Gxz, mm.Gyz);
                        DB11 = mm.matrix[0] * Math.Pow(thickness, 3) / 12.0d;
                        DB22 = mm.matrix[3] * Math.Pow(thickness, 3) / 12.0d;
                        DB33 = mm.matrix[5] * Math.Pow(thickness, 3) / 12.0d;
                        // Transverse shear uses the shear correction factor 5/6 in each direction;
                        // for example, Gxz = 600 and t = 0.3 give DB44 = 150.
                        DB44 = 5.0d / 6.0d * mm.Gxz * thickness;
                        DB55 = 5.0d / 6.0d * mm.Gyz * thickness;
                        DB12 = mm.matrix[1] * Math.Pow(thickness, 3) / 12.0d;

                        DS11 = mm.matrix[0] * thickness;
                        DS22 = mm.matrix[3] * thickness;
                        DS33 = mm.matrix[5] * thickness;
                        DS12 = mm.matrix[1] * thickness;

                        // The full 8 by 8 matrix is built from the current state of this instance,
                        // including coupling terms this branch does not assign, and it must be
                        // positive definite. Otherwise the method throws a BaseException carrying
                        // a SolverTaskError that names elem_id, and AlfaT is left unset.
                        if (!SolverMc.Functions.IsPositiveDefinite(CreateFullMatrixFromStiffness(this), true))
                        {
                            int par1 = 10400;
                            string par2 = "Stiffness matrix is not positive definite! \n 2D member FE No. " + elem_id + "\".";

                            SolverTaskError ste = new SolverTaskError(
                                            Guid.Empty,
                                            par1,
                                            new List<int>(1) { elem_id },
                                            par2,
                                            null,
                                            null,
                                            new int[] { elem_id },
                                            null,
                                            null,
                                            null,
                                            null,
                                            null,
                                            null,
                                            null);

                            throw new Errors.BaseException(par1, ste, par2);
                        }

                        // The larger of the two thermal coefficients is kept as the single AlfaT.
                        AlfaT = Math.Max(mm.thermal_coef_x, mm.thermal_coef_y);

                        return;
                    }

                    // Tsai-Wu orthotropic material: only its elastic constants are used. The
                    // bending and membrane 11, 22 and 12 terms all divide by 1 − poisson_xy², and
                    // the 12 terms are built from Ey. This branch does not set E, Mi or G.
                    if (matt is VelkaData.Material_orthotropic_plastic_tsai_wu_surface ms)
                    {
                        H = thickness;
                        // elastic part
                        DB11 = ms.Ex * Math.Pow(thickness, 3) / (12.0d * (1.0d - ms.poisson_xy * ms.poisson_xy));
                        DB22 = ms.Ey * Math.Pow(thickness, 3) / (12.0d * (1.0d - ms.poisson_xy * ms.poisson_xy));
                        // Math.Sqrt(t³ · t³) equals t³ for a positive thickness, so DB33 =
                        // Gxy·t³/12; for example, Gxy = 1200 and t = 0.1 give 1200 × 0.001 / 12 =
                        // 0.1.
                        DB33 = ms.Gxy * Math.Sqrt(Math.Pow(thickness, 3) * Math.Pow(thickness, 3)) / 12.0d;
                        DB44 = 5.0d / 6.0d * ms.Gxz * thickness;
                        DB55 = 5.0d / 6.0d * ms.Gyz * thickness;
                        DB12 = ms.poisson_xy * ms.Ey * Math.Sqrt(Math.Pow(thickness, 3) * Math.Pow(thickness, 3)) / (12.0d * (1.0d - ms.poisson_xy * ms.poisson_xy));

                        DS11 = ms.Ex * thickness / (1.0d - ms.poisson_xy * ms.poisson_xy);
                        DS22 = ms.Ey * thickness / (1.0d - ms.poisson_xy * ms.poisson_xy);
                        // Math.Sqrt(t · t) is the absolute thickness, so DS33 is Gxy times the
                        // thickness.
                        DS33 = ms.Gxy * Math.Sqrt(thickness * thickness);
                        DS12 = ms.poisson_xy * ms.Ey * thickness / (1.0d - ms.poisson_xy * ms.poisson_xy);

                        AlfaT = Math.Max(ms.thermal_coef_x, ms.thermal_coef_y);

                        return;
                    }

                    // Rankine-Hill orthotropic material uses the same formulas as the Tsai-Wu
                    // branch above, applied to its own constants.
                    if (matt is VelkaData.Material_orthotropic_plastic_rankine_hill_surface mr)
                    {
                        H = thickness;
                        // elastic part
                        DB11 = mr.Ex * Math.Pow(thickness, 3) / (12.0d * (1.0d - mr.poisson_xy * mr.poisson_xy));
                        DB22 = mr.Ey * Math.Pow(thickness, 3) / (12.0d * (1.0d - mr.poisson_xy * mr.poisson_xy));
                        DB33 = mr.Gxy * Math.Sqrt(Math.Pow(thickness, 3) * Math.Pow(thickness, 3)) / 12.0d;
                        DB44 = 5.0d / 6.0d * mr.Gxz * thickness;
                        DB55 = 5.0d / 6.0d * mr.Gyz * thickness;
                        DB12 = mr.poisson_xy * mr.Ey * Math.Sqrt(Math.Pow(thickness, 3) * Math.Pow(thickness, 3)) / (12.0d * (1.0d - mr.poisson_xy * mr.poisson_xy));

                        DS11 = mr.Ex * thickness / (1.0d - mr.poisson_xy * mr.poisson_xy);
                        DS22 = mr.Ey * thickness / (1.0d - mr.poisson_xy * mr.poisson_xy);
                        DS33 = mr.Gxy * Math.Sqrt(thickness * thickness);
                        DS12 = mr.poisson_xy * mr.Ey * thickness / (1.0d - mr.poisson_xy * mr.poisson_xy);

                        AlfaT = Math.Max(mr.thermal_coef_x, mr.thermal_coef_y);

                        return;
                    }

                    // Nonlinear elastic membrane: all bending and transverse shear terms are
                    // zeroed, and DS12 is zero, so there is no Poisson coupling. DS11 and DS22 are
                    // the moduli times the thickness; for example, Ex = 500 and t = 0.002 give
                    // DS11 = 1.
                    if (matt is VelkaData.Material_orthotropic_membrane_nonlinear_elastic_surface mnle)
                    {
                        H = thickness;
                        // elastic part
                        DB11 = 0;
                        DB22 = 0;
                        DB33 = 0;
                        DB44 = 0;
                        DB55 = 0;
                        DB12 = 0;

                        DS11 = mnle.Ex * thickness / 1.0d;
                        DS22 = mnle.Ey * thickness / 1.0d;
                        DS33 = mnle.Gxy * Math.Sqrt(thickness * thickness);
                        DS12 = 0;

                        AlfaT = Math.Max(mnle.thermal_coef_x, mnle.thermal_coef_y);

                        return;
                    }
                }

                /// <summary>
                /// Stiffness comparer.
                /// </summary>
                public class StiffnessComparer : IEqualityComparer<Stiffness>
                {
                    /// <summary>
                    /// Check stiffness.
                    /// </summary>
                    /// <param name="s1">The first stiffnesses.</param>
                    /// <param name="s2">The second stiffnesses.</param>
                    /// <returns></returns>
                    public bool Equals(Stiffness s1, Stiffness s2)
                    {
                        return Stiffness.Equals(s1, s2);
                    }
                    public int GetHashCode(Stiffness obj)
                    {
                        // Only fields that Stiffness.Equals also compares go into the hash, with
                        // 17 and 31 passed to CombineHashes. Records that differ only in z, E, G
                        // or other unhashed fields can therefore share a hash and are then told
                        // apart by Equals.
                        return SolverMc.Functions.CombineHashes<object>(new List<object>()
                        {
                        obj.NONSTIFF,
                        obj.NCSS,
                        obj.H,
                        obj.DB11,
                        obj.DB22,
                        obj.DB33,
                        obj.DB44,
                        obj.DB55,
                        obj.DB12,
                        obj.DB13,
                        obj.DB23,
                        obj.DB45,
                        obj.DS11,
                        obj.DS22,
                        obj.DS33,
                        obj.DS12,
                        obj.DS13,
                        obj.DS23,
                        }, 17, 31);
                    }
                }
            }

            /// <summary>
            /// Class for binary serialization of subsoil material properties.
            /// </summary>
            [Serializable]
            public partial class Subsoil
            {
                /// <summary>
                /// Type of subsoil:
                /// 1 = user linear elastic subsoil. Stiffnesses are read from SOILIN_X.IN,SOILIN_Y.IN,SOILIN_Z.IN.
                /// 2 = combination of stiffnesses of Spring stiffness and inefficacy, or values only from SOILIN.
                /// 3 = automatically get from  in.m value*RVE power(RVE0 dimensions)
                /// </summary>
                public int subsoil_type
                {
                    get;
                    private set;
                }
                /// <summary>
                /// Index of this subsoil.
                /// </summary>
                public int ixx
                {
                    get;
                    private set;
                }
                /// <summary>
                /// Nonlinear subsoil behaviour code. The spring-list constructor sets 1 or 2 for
                /// Spring_inefficacy, 3 or 4 for the yielding kind, 5 for friction and 7 for a
                /// function, and it stays 0 when no component sets it.
                /// </summary>
                public int NONSUBS
                {
                    get;
                    private set;
                }
                /// <summary>
                /// Set from the function number of a Spring_function component.
                /// </summary>
                public int NCSS
                {
                    get;
                    private set;
                }
                /// <summary>
                /// Covers the five low bits, one per coefficient c1x, c1y, c1z, c2x and c2y in that
                /// order, matching the bits CombinateSubsoilWithSoil adds to Soilin_mod. After a
                /// merge that starts from a zero mask, Soilin_mod equals this constant exactly when
                /// all five coefficients came from the soil input.
                /// </summary>
                public const byte soilin_full_bit_mask = 0b00011111;
                /// <summary>
                /// Bit mask of the coefficients filled in from the soil input, with bit 0 for c1x
                /// up to bit 4 for c2y.
                /// </summary>
                public byte Soilin_mod
                {
                    get;
                    private set;
                }
                public byte reserve_byte
                {
                    get;
                    private set;
                }
                public int reserve_int
                {
                    get;
                    private set;
                }
                /// <summary>
                /// c1x, c1y, c1z, c2x and c2y are the five values merged one bit each by
                /// CombinateSubsoilWithSoil, where a value not greater than zero counts as missing.
                /// </summary>
                public double c1x
                {
                    get;
                    private set;
                }
                public double c1y
                {
                    get;
                    private set;
                }
                public double c1z
                {
                    get;
                    private set;
                }
                public double c2x
                {
                    get;
                    private set;
                }
                public double c2y
                {
                    get;
                    private set;
                }
                public double BETA
                {
                    get;
                    private set;
                }
                public double WEIGHT
                {
                    get;
                    private set;
                }

                /// <summary>
                /// limit stress for sup_inefficacy_subsoil_yielding type only
                /// </summary>
                public double SIGPL
                {
                    get;
                    private set;
                }
                
                /// <summary>
                /// friction coefficient only for inefficacy_subsoil_friction
                /// </summary>
                public double KOEFFR
                {
                    get;
                    private set;
                }
                public double reserve_double
                {
                    get;
                    private set;
                }

                #region CTORS
                /// <summary>
                /// Leaves every property at its default: zero numbers and subsoil type 0.
                /// </summary>
                public Subsoil()
                {
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="Subsoil"/> class.
                /// Using SOILIN table
                /// </summary>
                /// <param name="type"><see cref="subsoil_type"/></param>
                /// <param name="c1x"><see cref="c1x"/></param>
                /// <param name="c1y"><see cref="c1y"/></param>
                /// <param name="c1z"><see cref="c1z"/></param>
                /// <param name="c2x"><see cref="c2x"/></param>
                /// <param name="c2y"><see cref="c2y"/></param>
                public Subsoil(int type, double c1x, double c1y, double c1z, double c2x, double c2y, int index, byte mask = 0)
                {
                    // Takes the coefficients directly, and mask sets Soilin_mod as given. NONSUBS,
                    // NCSS, BETA, WEIGHT, SIGPL and KOEFFR stay zero.
                    this.ixx = index;
                    this.subsoil_type = type;
                    this.c1x = c1x;
                    this.c1y = c1y;
                    this.c1z = c1z;
                    this.c2x = c2x;
                    this.c2y = c2y;
                    this.Soilin_mod = mask;
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="Subsoil"/> class.
                /// Using user defined springs
                /// </summary>
                /// <param name="components"></param>
                public Subsoil(List<VelkaData.Spring_base> components, int ixx)
                {
                    // A spring-list subsoil always has type 2. Components are applied in list
                    // order, and since several kinds assign NONSUBS, a later component overwrites
                    // the code of an earlier one. An empty list leaves only ixx and the type set.
                    this.ixx = ixx;
                    this.subsoil_type = 2;

                    for (int jj = 0; jj < components.Count; jj++)
                    {
                        // Each matched test ends with continue, so a component is handled by the
                        // first type test it matches. The yielding and friction kinds are tested
                        // before the general Spring_inefficacy test.
                        if (components[jj] is VelkaData.Spring_function sf)
                        {
                            // Function (Function)
                            NONSUBS = 7;
                            // A function component sets only the code and the function number and
                            // does not go through RigidOrValue.
                            NCSS = (int)sf.nfunction;

                            continue;
                        }

                        if (components[jj] is VelkaData.Spring_inefficacy_subsoil_yielding siy)
                        {
                            // Limit Stress
                            switch (siy.type)
                            {
                                case VelkaData.sup_inefficacy_type.Ineffective_In_Tension:
                                case VelkaData.sup_inefficacy_type.All_Ineffective_In_Tension:
                                    {
                                        // Ineffective_In_Tension = 3
                                        NONSUBS = 3;
                                    }
                                    break;

                                case VelkaData.sup_inefficacy_type.Ineffective_In_Compresion:
                                case VelkaData.sup_inefficacy_type.All_Ineffective_In_Compresion:
                                    {
                                        // Ineffective_In_Compresion = 4
                                        NONSUBS = 4;
                                    }
                                    break;
                            }
                            // An inefficacy type outside the two tension and two compression cases
                            // leaves NONSUBS unchanged, while the limit stress is stored
                            // regardless.
                            SIGPL = siy.limit_stress;
                            RigidOrValue(siy.direction, siy.rigid, siy.c);

                            continue;
                        }

                        if (components[jj] is VelkaData.Spring_inefficacy_subsoil_friction sif)
                        {
                            // Friction (Coefficient)
                            NONSUBS = 5;
                            // Friction sets code 5 and stores the coefficient in KOEFFR.
                            // Direction, rigid flag and stiffness go through RigidOrValue, as for
                            // every non-function kind.
                            KOEFFR = sif.coef;
                            RigidOrValue(sif.direction, sif.rigid, sif.c);

                            continue;
                        }

                        if (components[jj] is VelkaData.Spring_inefficacy sisi)
                        {
                            // Plain inefficacy uses codes 1 and 2, where the yielding kind above
                            // uses 3 and 4 for the same tension and compression cases.
                            switch (sisi.type)
                            {
                                case VelkaData.sup_inefficacy_type.Ineffective_In_Tension:
                                case VelkaData.sup_inefficacy_type.All_Ineffective_In_Tension:
                                    {
                                        // Ineffective_In_Tension = 1
                                        NONSUBS = 1;
                                    }
                                    break;

                                case VelkaData.sup_inefficacy_type.Ineffective_In_Compresion:
                                case VelkaData.sup_inefficacy_type.All_Ineffective_In_Compresion:
                                    {
                                        // Ineffective_In_Compresion = 2
                                        NONSUBS = 2;
                                    }
                                    break;
                            }
                            RigidOrValue(sisi.direction, sisi.rigid, sisi.c);

                            continue;
                        }

                        // A linear spring leaves NONSUBS as it was and only passes its stiffness
                        // on.
                        if (components[jj] is VelkaData.Spring_linear sl)
                        {
                            // Linear elements
                            RigidOrValue(sl.direction, sl.rigid, sl.c);

                            continue;
                        }

                        // Any other component kind stops construction with an exception naming its
                        // runtime type.
                        throw new Exception("Surface subsoil \"" + components[jj].GetType().ToString() + "\".");
                    }
                }
                #endregion

                /// <summary>
                /// Defines subsoil1 or subsoil2 from SOILIN_X.IN,SOILIN_Y.IN,SOILIN_Z.IN.
                /// </summary>
                /// <param name="s">Subsoilin data <see cref="SubsoilIN"/></param>
                public static Subsoil CombinateSubsoilWithSoil(int index, Subsoil s, Subsoil p)
                {
                    // Returns p when s is null and s when p is null, as the same instances,
                    // without copying and without changing subsoil_type, ixx or Soilin_mod. With
                    // both present, it returns a deep copy of p with type 1 and the given index.
                    // In that copy, each coefficient of p that is not greater than zero is
                    // replaced by the one from s, and its bit is added to Soilin_mod, so neither
                    // input is modified.
                    Subsoil retval = null;

                    if (s == null && p == null)
                    {
                        throw new Exception("Wrong subsoil data for soilin and subsoil parameters\".");
                    }

                    if (s == null)
                    {
                        retval = p;
                    }
                    else if (p == null)
                    {
                        retval = s;
                    }
                    else
                    {
                        // Copy subsoil
                        retval = VelkaData.DeepClone<Subsoil>(p);

                        // Set 
                        retval.subsoil_type = 1;
                        retval.ixx = index;

                        // The test !(x > 0) treats zero, negative values and NaN alike as missing.
                        if (!(p.c1x > 0.0d))
                        {
                            retval.c1x = s.c1x;
                            // Casting Math.Pow(2, n) to byte gives the bit weights 1, 2, 4, 8 and
                            // 16. If p has c1x = 0 and c2y = 0 and the rest positive, those two
                            // values come from s, and 1 + 16 = 17 is added to the copied mask.
                            retval.Soilin_mod += (byte)Math.Pow(2, (0));
                        }

                        if (!(p.c1y > 0.0d))
                        {
                            retval.c1y = s.c1y;
                            retval.Soilin_mod += (byte)Math.Pow(2, (1));
                        }

                        if (!(p.c1z > 0.0d))
                        {
                            retval.c1z = s.c1z;
                            retval.Soilin_mod += (byte)Math.Pow(2, (2));
                        }

                        if (!(p.c2x > 0.0d))
                        {
                            retval.c2x = s.c2x;
                            retval.Soilin_mod += (byte)Math.Pow(2, (3));
                        }

                        if (!(p.c2y > 0.0d))
                        {
                            retval.c2y = s.c2y;
                            retval.Soilin_mod += (byte)Math.Pow(2, (4));
                        }
                    }

                    return retval;
                }
            }
        }
    }
}
