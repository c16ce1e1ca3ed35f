/*
 * Writes tables of one-dimensional element properties (stiffness records and elastic support
 * records) into a binary stream, choosing a fixed record layout for each model type. Each Write
 * call also stores the table's start offset, record size and record count in a shared integer
 * header array. Stiffness can also scale its values in place for the -31 nonlinearity mode, test
 * two records field by field for equality, and report the direction of the first differing value
 * in a fixed order. Subsoil is built either from a list of spring components, mapping each
 * direction to a constant, or from a byte record whose layout mirrors what its Write methods emit.
 * Write reads the current field values, so any scaling done by PhysicalNonlinearityActivation must
 * happen before the table is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using static SolverM.VelkaData;
using System.Xml.Serialization;
using SolverMc;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class Elements_1D
        {
            public partial class Stiffness
            {
                /// <summary>
                /// Если ИФН установлено
                /// </summary>
                public void PhysicalNonlinearityActivation()
                {
                    // Only the -31 mode changes anything; every other value of
                    // physical_nonlinearity leaves the object as it is. The changes happen in
                    // place, so calling this twice on the same object divides the listed values
                    // twice.
                    if (physical_nonlinearity == -31) // IFN=-31:= Nonlinearly dependent deformations taking into account nostress induced by initial prestressing (applies during phases)
                    {
                        // Корректирование жесткостей при предварительном напряжении
                        double coef = 1 / VelkaData.MemberNonlinearity_prestressing.coef;
                        // Each listed value is multiplied by coef, the reciprocal of the shared
                        // prestressing coefficient, so a coefficient of 2 halves EAx and the rest.
                        // A zero coefficient makes coef infinite under double arithmetic, so
                        // non-zero values become infinite and zero values become NaN.
                        EAx *= coef;
                        GAy *= coef;
                        GAz *= coef;
                        GIx *= coef;
                        EIy *= coef;
                        EIz *= coef;
                        EIOmega *= coef;
                        ESy *= coef;
                        ESz *= coef;
                        EDyz *= coef;
                        // The scaling is not limited to the stiffness products: E, G and the three
                        // values after them are divided by the same coefficient. A, Coef1, Coef2
                        // and the other fields stay as they were.
                        E *= coef;
                        G *= coef;
                        // Iyr, Izr and Ior are scaled here but are only written for the WARPING
                        // layout. They are also not examined by Equals or Compare.
                        Iyr *= coef;
                        Izr *= coef;
                        Ior *= coef;
                    }
                }


                /// <summary>
                /// Записывает таблицу жесткостей
                /// </summary>
                /// <param name="br"></param>
                /// <param name="header_array"></param>
                public static void Write(BinaryWriter br, ref int[] header_array, List<Stiffness> stiffness, model_type model_type)
                {
                    // Holds the record size in bytes for the chosen model type. It is set inside
                    // the loop, so it stays 0 when no record is written, and in that case the
                    // header is not updated anyway.
                    int TUH_BYTE = 0;
                    // The table starts wherever the writer stands now. Callers must position the
                    // stream before the call, because this offset is what the header will point
                    // to.
                    long TUH_TAB = br.BaseStream.Position;
                    // A null list counts as zero records. That lets the guard below skip the table
                    // without throwing.
                    int TUH_POC = stiffness != null ? stiffness.Count : 0;

                    // When the list is null or empty, nothing is written and the three header
                    // entries keep whatever values they already had.
                    if (stiffness != null && stiffness.Count > 0) // Если заполнено
                    {
                        for (int i = 0; i < TUH_POC; i++)
                        {
                            // The switch runs once for every record, but model_type does not
                            // change inside the loop. Every record therefore gets the same layout,
                            // and TUH_BYTE is set to the same size again on each pass.
                            switch (model_type)
                            {
                                // PLATE record: twelve doubles take 96 bytes, which leaves 16 of
                                // the declared 112 bytes for the four leading integer writes.
                                case model_type.PLATE:
                                    TUH_BYTE = 112;
                                    br.Write(stiffness[i].member_type);               // NTUH
                                    // The -31 mode is written as 0, so the file never contains -31
                                    // and a reader cannot tell it apart from mode 0. The in-place
                                    // scaling done for that mode is the only trace of it left in
                                    // the written values.
                                    br.Write(stiffness[i].physical_nonlinearity == -31 ? 0 : stiffness[i].physical_nonlinearity);                     // INF
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write((double)stiffness[i].A);
                                    br.Write((double)stiffness[i].GAz);
                                    br.Write((double)stiffness[i].GIx);
                                    br.Write((double)stiffness[i].EIz);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;
                                // WALL_XY record: sixteen doubles make 128 bytes, and with the 16
                                // leading bytes that gives the declared 144.
                                case model_type.WALL_XY:
                                    TUH_BYTE = 144;
                                    br.Write(stiffness[i].member_type);               // NTUH
                                    br.Write(stiffness[i].physical_nonlinearity == -31 ? 0 : stiffness[i].physical_nonlinearity);                     // INF
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write((double)stiffness[i].A);
                                    br.Write((double)stiffness[i].EAx);
                                    br.Write((double)stiffness[i].GAy);
                                    br.Write((double)stiffness[i].GAz);
                                    br.Write((double)stiffness[i].GIx);
                                    br.Write((double)stiffness[i].Coef1);
                                    br.Write((double)stiffness[i].Coef2);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;
                                // SHELL record: 22 direct double writes take 176 bytes, and with
                                // the 16 leading bytes that is 192. The declared 208 is reached
                                // only if each of the two WriteDoubleNaN calls writes eight bytes.
                                case model_type.SHELL:
                                    TUH_BYTE = 208;
                                    br.Write(stiffness[i].member_type);               // NTUH
                                    br.Write(stiffness[i].physical_nonlinearity == -31 ? 0 : stiffness[i].physical_nonlinearity);                    // IFN=-31:= Nonlinearly dependent deformations taking into account nonstress induced by initial prestressing (applies during phases)
                                    // SHELL and WARPING put nonlinear_section_number in the third
                                    // integer slot, where the other layouts write reserve_int a
                                    // second time.
                                    br.Write(stiffness[i].nonlinear_section_number);
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write((double)stiffness[i].A);
                                    br.Write((double)stiffness[i].EAx);
                                    br.Write((double)stiffness[i].GAy);
                                    br.Write((double)stiffness[i].GAz);
                                    br.Write((double)stiffness[i].GIx);
                                    br.Write((double)stiffness[i].EIy);
                                    br.Write((double)stiffness[i].EIz);
                                    br.Write((double)stiffness[i].ESy);
                                    br.Write((double)stiffness[i].ESz);
                                    br.Write((double)stiffness[i].EDyz);
                                    br.Write((double)stiffness[i].Alfa12);
                                    br.Write((double)stiffness[i].Coef1);
                                    br.Write((double)stiffness[i].Coef2);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].Reduct);
                                    br.Write((double)stiffness[i].PomerI);
                                    // ys and zs go through Functions.WriteDoubleNaN rather than a
                                    // plain double write. Their bytes count toward the record
                                    // size, so a change in what that helper writes shifts every
                                    // field after it.
                                    Functions.WriteDoubleNaN(br, stiffness[i].ys);
                                    Functions.WriteDoubleNaN(br, stiffness[i].zs);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;
                                // WARPING record: 22 direct doubles (176 bytes) plus six
                                // WriteDoubleNaN values plus 16 leading bytes reach the declared
                                // 240, provided each of those six values takes eight bytes.
                                case model_type.WARPING:
                                    TUH_BYTE = 240;
                                    br.Write(stiffness[i].member_type);               // NTUH
                                    br.Write(stiffness[i].physical_nonlinearity == -31 ? 0 : stiffness[i].physical_nonlinearity);                    // IFN=-31:= Nonlinearly dependent deformations taking into account nonstress induced by initial prestressing (applies during phases)
                                    br.Write(stiffness[i].nonlinear_section_number);
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write((double)stiffness[i].A);
                                    br.Write((double)stiffness[i].EAx);
                                    br.Write((double)stiffness[i].GAy);
                                    br.Write((double)stiffness[i].GAz);
                                    br.Write((double)stiffness[i].GIx);
                                    br.Write((double)stiffness[i].EIy);
                                    br.Write((double)stiffness[i].EIz);
                                    // Only WARPING writes EIOmega, and it goes through the same
                                    // helper as the section coordinates. SHELL has the same field
                                    // order otherwise, minus this value and Iyr, Izr and Ior.
                                    Functions.WriteDoubleNaN(br, stiffness[i].EIOmega);
                                    br.Write((double)stiffness[i].ESy);
                                    br.Write((double)stiffness[i].ESz);
                                    br.Write((double)stiffness[i].EDyz);
                                    br.Write((double)stiffness[i].Alfa12);
                                    br.Write((double)stiffness[i].Coef1);
                                    br.Write((double)stiffness[i].Coef2);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].Mi);
                                    br.Write((double)stiffness[i].G);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].Reduct);
                                    br.Write((double)stiffness[i].PomerI);
                                    Functions.WriteDoubleNaN(br, stiffness[i].ys);
                                    Functions.WriteDoubleNaN(br, stiffness[i].zs);
                                    // Iyr, Izr and Ior appear only in the WARPING layout. Changing
                                    // their position changes the offsets of the two trailing
                                    // reserve doubles.
                                    Functions.WriteDoubleNaN(br, stiffness[i].Iyr);
                                    Functions.WriteDoubleNaN(br, stiffness[i].Izr);
                                    Functions.WriteDoubleNaN(br, stiffness[i].Ior);
                                    br.Write((double)stiffness[i].reserve_double);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;
                                // MEMBRANE record: eight doubles make 64 bytes, which plus the 16
                                // leading bytes gives the declared 80.
                                case model_type.MEMBRANE:
                                    TUH_BYTE = 80;
                                    br.Write(stiffness[i].member_type);               // NTUH
                                    br.Write(stiffness[i].physical_nonlinearity == -31 ? 0 : stiffness[i].physical_nonlinearity);                     // INF
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write(stiffness[i].reserve_int);
                                    br.Write((double)stiffness[i].A);
                                    br.Write((double)stiffness[i].EAx);
                                    br.Write((double)stiffness[i].Coef1);
                                    br.Write((double)stiffness[i].Coef2);
                                    br.Write((double)stiffness[i].E);
                                    br.Write((double)stiffness[i].AlfaT);
                                    br.Write((double)stiffness[i].T);
                                    br.Write((double)stiffness[i].reserve_double);
                                    break;
                                // An unlisted model type throws before any field of the current
                                // record is written. Records already written stay in the stream,
                                // but the header is not updated because the code after the loop is
                                // never reached.
                                default:
                                    throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                            }
                        }

                        // TUH_BYTE holds the size set on the last pass. This is correct because
                        // all records share one layout.
                        header_array[(int)Header.e_ix.PX_1D_TUH_BYTE] = TUH_BYTE;
                        // The checked cast throws OverflowException when the table starts past
                        // 2,147,483,647 bytes, since the header keeps offsets as 32-bit integers.
                        header_array[(int)Header.e_ix.PX_1D_TUH_TAB] = checked((int)TUH_TAB);
                        // The count stored here is the list count, which matches the number of
                        // records the loop wrote.
                        header_array[(int)Header.e_ix.PX_1D_TUH_POC] = TUH_POC;
                    }
                }

                /// <summary>
                /// Compares the given two <see cref="Stiffness"/> and returns the direction of the first differing stiffness value.
                /// </summary>
                /// <param name="s_old">The old stiffness</param>
                /// <param name="s_new">The new stiffness</param>
                /// <returns>The direction of differences e_stiff_change.</returns>
                public static e_stiff_change Compare(Stiffness s_old, Stiffness s_new)
                {
                    // The result starts at none. Equal records, and records that differ only in
                    // fields outside the comparison chain below, both end up returning none.
                    e_stiff_change ans = e_stiff_change.none;

                    // This call binds to the static Equals(Stiffness, Stiffness) defined below,
                    // not to object.Equals, because it is the more specific overload. A null
                    // argument throws there as soon as one of its members is read.
                    if (Equals(s_old, s_new))
                    {
                        ans = e_stiff_change.none;
                    }
                    else
                    {
                        // The fields are compared in a fixed order, and the first result other
                        // than none is returned. For example, if A is equal and EAx goes from 10
                        // to 12, the answer is FilPXDS.Compare(10, 12), and GAy through G are
                        // never looked at.
                        ans = FilPXDS.Compare(s_old.A, s_new.A);

                        if (ans == e_stiff_change.none)
                        {
                            ans = FilPXDS.Compare(s_old.EAx, s_new.EAx);

                            if (ans == e_stiff_change.none)
                            {
                                ans = FilPXDS.Compare(s_old.GAy, s_new.GAy);

                                if (ans == e_stiff_change.none)
                                {
                                    ans = FilPXDS.Compare(s_old.GAz, s_new.GAz);

                                    if (ans == e_stiff_change.none)
                                    {
                                        ans = FilPXDS.Compare(s_old.GIx, s_new.GIx);

                                        if (ans == e_stiff_change.none)
                                        {
                                            ans = FilPXDS.Compare(s_old.EIy, s_new.EIy);

                                            if (ans == e_stiff_change.none)
                                            {
                                                ans = FilPXDS.Compare(s_old.EIz, s_new.EIz);

                                                if (ans == e_stiff_change.none)
                                                {
                                                    // EIOmega is part of the chain for every record,
                                                    // even though only the WARPING layout writes it.
                                                    ans = FilPXDS.Compare(s_old.EIOmega, s_new.EIOmega);

                                                    if (ans == e_stiff_change.none)
                                                    {
                                                        ans = FilPXDS.Compare(s_old.ESy, s_new.ESy);

                                                        if (ans == e_stiff_change.none)
                                                        {
                                                            ans = FilPXDS.Compare(s_old.ESz, s_new.ESz);

                                                            if (ans == e_stiff_change.none)
                                                            {
                                                                ans = FilPXDS.Compare(s_old.EDyz, s_new.EDyz);

                                                                if (ans == e_stiff_change.none)
                                                                {
                                                                    ans = FilPXDS.Compare(s_old.Alfa12, s_new.Alfa12);

                                                                    if (ans == e_stiff_change.none)
                                                                    {
                                                                        ans = FilPXDS.Compare(s_old.E, s_new.E);

                                                                        if (ans == e_stiff_change.none)
                                                                        {
                                                                            // G is the last field checked. A pair that differs
                                                                            // only in Coef1, Coef2, Mi, AlfaT, T, Reduct,
                                                                            // PomerI, ys, zs or the integer fields gets none,
                                                                            // even though Equals returned false for it.
                                                                            ans = FilPXDS.Compare(s_old.G, s_new.G);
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

                    // Either none or the direction reported for the first differing value in the
                    // chain.
                    return ans;
                }

                /// <summary>
                /// Compares two records field by field, from the integer fields through the doubles
                /// to reserve_double. It returns false at the first mismatch and otherwise returns
                /// the result of the last test. Both arguments must be non-null, because their
                /// members are read without a null check.
                /// </summary>
                public static bool Equals(Stiffness s1, Stiffness s2)
                {
                    // The integer fields are compared first. This includes
                    // nonlinear_section_number, even though the PLATE, WALL_XY and MEMBRANE
                    // layouts do not write it.
                    if (s1.member_type.Equals(s2.member_type))
                    {
                        if (s1.physical_nonlinearity.Equals(s2.physical_nonlinearity))
                        {
                            if (s1.nonlinear_section_number.Equals(s2.nonlinear_section_number))
                            {
                                if (s1.reserve_int.Equals(s2.reserve_int))
                                {
                                    if (s1.A.Equals(s2.A))
                                    {
                                        if (s1.EAx.Equals(s2.EAx))
                                        {
                                            if (s1.GAy.Equals(s2.GAy))
                                            {
                                                if (s1.GAz.Equals(s2.GAz))
                                                {
                                                    if (s1.GIx.Equals(s2.GIx))
                                                    {
                                                        if (s1.EIy.Equals(s2.EIy))
                                                        {
                                                            if (s1.EIz.Equals(s2.EIz))
                                                            {
                                                                // EIOmega is compared here. Iyr, Izr and Ior are
                                                                // not, so two records that differ only in those
                                                                // three count as equal.
                                                                if (s1.EIOmega.Equals(s2.EIOmega))
                                                                {
                                                                    if (s1.ESy.Equals(s2.ESy))
                                                                    {
                                                                        if (s1.ESz.Equals(s2.ESz))
                                                                        {
                                                                            if (s1.EDyz.Equals(s2.EDyz))
                                                                            {
                                                                                if (s1.Alfa12.Equals(s2.Alfa12))
                                                                                {
                                                                                    if (s1.Coef1.Equals(s2.Coef1))
                                                                                    {
                                                                                        if (s1.Coef2.Equals(s2.Coef2))
                                                                                        {
                                                                                            if (s1.E.Equals(s2.E))
                                                                                            {
                                                                                                if (s1.Mi.Equals(s2.Mi))
                                                                                                {
                                                                                                    if (s1.G.Equals(s2.G))
                                                                                                    {
                                                                                                        if (s1.AlfaT.Equals(s2.AlfaT))
                                                                                                        {
                                                                                                            if (s1.T.Equals(s2.T))
                                                                                                            {
                                                                                                                if (s1.Reduct.Equals(s2.Reduct))
                                                                                                                {
                                                                                                                    if (s1.PomerI.Equals(s2.PomerI))
                                                                                                                    {
                                                                                                                        // double.Equals treats two NaN values as equal,
                                                                                                                        // unlike ==. That means ys or zs holding NaN in both
                                                                                                                        // records still matches here.
                                                                                                                        if (s1.ys.Equals(s2.ys))
                                                                                                                        {
                                                                                                                            if (s1.zs.Equals(s2.zs))
                                                                                                                            {
                                                                                                                                // reserve_double is the final test, and its result
                                                                                                                                // decides the outcome once every earlier field has
                                                                                                                                // matched.
                                                                                                                                return s1.reserve_double.Equals(s2.reserve_double);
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

                    // This is reached whenever any nested test fails.
                    return false;
                }

                /// <summary>
                /// Lets Stiffness records act as keys in hashed collections, or be deduplicated,
                /// using the same field-by-field equality as Stiffness.Equals.
                /// </summary>
                public class StiffnessComparer : IEqualityComparer<Stiffness>
                {
                    public bool Equals(Stiffness s1, Stiffness s2)
                    {
                        return Elements_1D.Stiffness.Equals(s1, s2);
                    }

                    /// <summary>
                    /// Hashing only A stays consistent with Equals, because equal records always
                    /// have equal A. Records with the same A but other differences simply land in
                    /// the same bucket and are then told apart by Equals.
                    /// </summary>
                    public int GetHashCode(Stiffness obj)
                    {
                        return obj.A.GetHashCode();
                    }
                }
            }  // Stiffness

            /// <summary>
            /// Holds one elastic support record in the fields that the binary layouts read and
            /// write. Public getters with private setters mean only the two constructors and
            /// Direction can change a value after creation.
            /// </summary>
            public class Subsoil
            {
                /// <summary>
                /// ixx is set only by the component constructor. Neither Write method stores it and
                /// the byte constructor does not read it, so it never survives a round trip through
                /// the file.
                /// </summary>
                public int ixx { get; private set; }
                /// <summary>
                /// The component constructor sets this to 1 for tension cases and 2 for compression
                /// cases, and otherwise leaves it 0. The byte constructor takes whatever integer
                /// the record holds.
                /// </summary>
                public int NONSUBS { get; private set; }
                public int NCSS { get; private set; }
                public int reserve_int { get; private set; }
                public double c1x { get; private set; }
                public double c1y { get; private set; }
                public double c1z { get; private set; }
                public double c2x { get; private set; }
                public double c2y { get; private set; }
                public double c2z { get; private set; }
                public double c1fi { get; private set; }
                public double c2fi { get; private set; }
                public double BETA { get; private set; }
                public double WEIGHT { get; private set; }
                public double SIGPL { get; private set; }
                public double KOEFFR { get; private set; }
                public double ecc_y { get; private set; }
                public double ecc_z { get; private set; }
                public double reserve_double { get; private set; }

                /// <summary>
                /// The private parameterless constructor keeps outside code from creating a Subsoil
                /// without going through one of the two public constructors.
                /// </summary>
                private Subsoil() { }

                /// <summary>
                /// Creates a new instance of <see cref="Subsoil"/>.
                /// </summary>
                /// <param name="component"> The subsoil setting specifying elastic supports. </param>
                public Subsoil(List<Spring_base> component, int ixx, double rotation, Point_yz eccentricity)
                {
                    // The index and angle are stored before the components are processed. They
                    // apply even when the component list is empty, in which case all constants
                    // stay 0.
                    this.ixx = ixx;
                    // The rotation is converted from radians to degrees for BETA. For example, π/2
                    // becomes 90 and π becomes 180.
                    BETA = rotation * 180 / Math.PI;
                    // A null eccentricity leaves ecc_y and ecc_z at 0.
                    if (eccentricity != null)
                    {
                        ecc_y = eccentricity.y;
                        ecc_z = eccentricity.z;
                    }

                    // The list must not be null, because Count is read directly. Components are
                    // applied in list order, so a later component for the same direction
                    // overwrites an earlier one.
                    for (int i = 0; i < component.Count; i++)
                    {
                        // RIGID is the constant stored for a rigid support. Direction multiplies
                        // it by 10 for the y and z directions.
                        const double RIGID = 1E11;

                        // Inefficacy springs are tested first. A component that is neither this
                        // type nor Spring_linear reaches the exception below.
                        Spring_inefficacy local = component[i] as Spring_inefficacy;
                        if (local != null) // NONSUBS = 1 or 2. if this come first, its value will be overwritten its the next time this is not null. (and this will happen.)
                        {
                            // A missing type skips the component entirely. Its direction constant
                            // is not set, and NONSUBS is left unchanged.
                            if (local.type == null || !local.type.HasValue)
                            {
                                continue;
                            }
                            // Each case sets the direction constant the same way a linear spring
                            // would. The cases differ only in the NONSUBS value they record.
                            switch (local.type.GetValueOrDefault())
                            {
                                case sup_inefficacy_type.Ineffective_In_Compresion:
                                case sup_inefficacy_type.All_Ineffective_In_Compresion:
                                    Direction(local.direction, local.rigid, local.c, RIGID);
                                    // Compression cases set 2. Because later inefficacy components
                                    // overwrite NONSUBS, the last one in the list decides the
                                    // final value.
                                    NONSUBS = 2;
                                    break;
                                case sup_inefficacy_type.Ineffective_In_Tension:
                                case sup_inefficacy_type.All_Ineffective_In_Tension:
                                    Direction(local.direction, local.rigid, local.c, RIGID);
                                    // Tension cases set 1. This value is replaced if a compression
                                    // case comes later in the list.
                                    NONSUBS = 1;
                                    break;
                                default:
                                    // Any other inefficacy type is ignored, with no constant set
                                    // and no change to NONSUBS.
                                    continue;
                            }
                        }

                        else // if null
                        {
                            // A linear spring only sets its direction constant. NONSUBS keeps
                            // whatever an earlier inefficacy component set, or 0.
                            Spring_linear local2 = component[i] as Spring_linear;
                            if (local2 != null)
                            {
                                Direction(local2.direction, local2.rigid, local2.c, RIGID);
                            }

                            else // if null too
                            {
                                // Any other component type stops construction with an exception.
                                // That means one unrecognised entry rejects the whole list.
                                throw new Exception("Member subsoil \"" +
                                    component[i].GetType().ToString() + "\".");                                    // only this, if this is reached, that's a foreseen fault.
                            }
                        }
                    }
                }

                /// <summary>
                /// Sets the stiffness of the given direction, a rigid support gets the rigid value.
                /// </summary>
                private void Direction(direction dir, bool? rigid, double c, double value_rigid)
                {
                    // Chooses which single field receives the constant. A rigid support gets
                    // value_rigid in place of c.
                    switch (dir)
                    {
                        case direction.x:
                            // The test is rigid == true, so a null or false rigid flag both use c.
                            c1x = rigid == true ? value_rigid : c;
                            break;
                        case direction.y:
                            // The y and z directions get ten times the rigid value. With RIGID at
                            // 1E11 that is 1E12, while the other directions get 1E11.
                            c1y = rigid == true ? value_rigid * 10 : c;
                            break;
                        case direction.z:
                            c1z = rigid == true ? value_rigid * 10 : c;
                            break;
                        case direction.shear_x:
                            c2x = rigid == true ? value_rigid : c;
                            break;
                        case direction.shear_y:
                            c2y = rigid == true ? value_rigid : c;
                            break;
                        case direction.shear_z:
                            c2z = rigid == true ? value_rigid : c;
                            break;
                        // The rotational directions map to c1fi for phi_x and c2fi for phi_y.
                        case direction.phi_x:
                            c1fi = rigid == true ? value_rigid : c;
                            break;
                        case direction.phi_y:
                            c2fi = rigid == true ? value_rigid : c;
                            break;
                        // Directions not listed here are ignored without error, so such a
                        // component leaves every constant unchanged.
                        default:
                            break;
                    }
                }

                /// <summary>
                /// Decodes one record written by the Write methods below, for the same model type.
                /// The array must hold the whole record from index 0: 96 bytes for PLATE and
                /// WALL_XY, 128 for SHELL and WARPING, 80 for MEMBRANE. Otherwise BitConverter
                /// throws when it reads past the end.
                /// </summary>
                public Subsoil(model_type model_type, byte[] array)
                {
                    // j is the read offset. It moves forward by the size of each value just read,
                    // in the same order the writer wrote them.
                    int j = 0;

                    switch (model_type)
                    {
                        case model_type.PLATE:
                            // The first integer holds NONSUBS and the second NCSS, matching the
                            // first two writes in every layout.
                            NONSUBS = BitConverter.ToInt32(array, j);
                            j += 4;
                            NCSS = BitConverter.ToInt32(array, j);
                            // Adding 12 steps over NCSS and the two reserve integers, so the first
                            // double starts at offset 16. reserve_int is not restored and stays 0.
                            j += 12;
                            // PLATE reads ten doubles from offset 16, the last one at offset 88,
                            // which matches the 96-byte record.
                            c1z = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2z = BitConverter.ToDouble(array, j);
                            j += 8;
                            c1fi = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2fi = BitConverter.ToDouble(array, j);
                            j += 8;
                            BETA = BitConverter.ToDouble(array, j);
                            j += 8;
                            WEIGHT = BitConverter.ToDouble(array, j);
                            j += 8;
                            SIGPL = BitConverter.ToDouble(array, j);
                            j += 8;
                            KOEFFR = BitConverter.ToDouble(array, j);
                            j += 8;
                            ecc_y = BitConverter.ToDouble(array, j);
                            j += 8;
                            ecc_z = BitConverter.ToDouble(array, j);
                            j += 8;
                            break;
                        // WALL_XY reads the in-plane constants c1x, c1y, c2x and c2y. It leaves
                        // c1z, c2z, c1fi and c2fi at 0.
                        case model_type.WALL_XY:
                            NONSUBS = BitConverter.ToInt32(array, j);
                            j += 4;
                            NCSS = BitConverter.ToInt32(array, j);
                            j += 12;
                            c1x = BitConverter.ToDouble(array, j);
                            j += 8;
                            c1y = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2x = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2y = BitConverter.ToDouble(array, j);
                            j += 8;
                            BETA = BitConverter.ToDouble(array, j);
                            j += 8;
                            WEIGHT = BitConverter.ToDouble(array, j);
                            j += 8;
                            SIGPL = BitConverter.ToDouble(array, j);
                            j += 8;
                            KOEFFR = BitConverter.ToDouble(array, j);
                            j += 8;
                            ecc_y = BitConverter.ToDouble(array, j);
                            j += 8;
                            ecc_z = BitConverter.ToDouble(array, j);
                            j += 8;
                            break;
                        // SHELL and WARPING share one layout: fourteen doubles from offset 16,
                        // ending at 128.
                        case model_type.SHELL:
                        case model_type.WARPING:
                            NONSUBS = BitConverter.ToInt32(array, j);
                            j += 4;
                            NCSS = BitConverter.ToInt32(array, j);
                            j += 12;
                            c1x = BitConverter.ToDouble(array, j);
                            j += 8;
                            c1y = BitConverter.ToDouble(array, j);
                            j += 8;
                            c1z = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2x = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2y = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2z = BitConverter.ToDouble(array, j);
                            j += 8;
                            c1fi = BitConverter.ToDouble(array, j);
                            j += 8;
                            c2fi = BitConverter.ToDouble(array, j);
                            j += 8;
                            BETA = BitConverter.ToDouble(array, j);
                            j += 8;
                            WEIGHT = BitConverter.ToDouble(array, j);
                            j += 8;
                            SIGPL = BitConverter.ToDouble(array, j);
                            j += 8;
                            KOEFFR = BitConverter.ToDouble(array, j);
                            j += 8;
                            ecc_y = BitConverter.ToDouble(array, j);
                            j += 8;
                            ecc_z = BitConverter.ToDouble(array, j);
                            j += 8;
                            break;
                        // MEMBRANE has no second-group constants and no eccentricity. Its eighth
                        // double is reserve_double, so ecc_y and ecc_z stay 0.
                        case model_type.MEMBRANE:
                            NONSUBS = BitConverter.ToInt32(array, j);
                            j += 4;
                            NCSS = BitConverter.ToInt32(array, j);
                            j += 12;
                            c1x = BitConverter.ToDouble(array, j);
                            j += 8;
                            c1y = BitConverter.ToDouble(array, j);
                            j += 8;
                            c1z = BitConverter.ToDouble(array, j);
                            j += 8;
                            BETA = BitConverter.ToDouble(array, j);
                            j += 8;
                            WEIGHT = BitConverter.ToDouble(array, j);
                            j += 8;
                            SIGPL = BitConverter.ToDouble(array, j);
                            j += 8;
                            KOEFFR = BitConverter.ToDouble(array, j);
                            j += 8;
                            // The final read for MEMBRANE ends at offset 80, the record size its
                            // writer declares.
                            reserve_double = BitConverter.ToDouble(array, j);
                            j += 8;
                            break;
                        // An unlisted model type throws before anything is read.
                        default:
                            throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                    }
                }

                /// <summary>
                /// Записывает таблицу упругих опор
                /// </summary>
                /// <param name="br"></param>
                /// <param name="header_array"></param>
                public static void Write(BinaryWriter br, ref int[] header_array, Dictionary<int, Subsoil> element_1D_stiffness, VelkaData.model_type model_type)
                {
                    // Set inside the loop to the record size for the model type. It stays 0 when
                    // nothing is written.
                    int PX_1D_SUBS_BYTE = 0;
                    // The current stream position becomes the table offset stored in the header,
                    // so the stream must already sit where the table belongs.
                    long PX_1D_SUBS_TAB = br.BaseStream.Position;
                    int PX_1D_SUBS_POC = element_1D_stiffness != null ? element_1D_stiffness.Count : 0;

                    // A null or empty dictionary writes nothing and leaves the three header
                    // entries unchanged.
                    if (element_1D_stiffness != null && element_1D_stiffness.Count > 0) // Если заполнено
                    {
                        // Only the values are written, not the keys. The record order follows the
                        // dictionary's enumeration order, which Dictionary does not promise to
                        // keep stable after removals.
                        foreach (Subsoil c in element_1D_stiffness.Values)
                        {
                            switch (model_type)
                            {
                                // PLATE: four integers and ten doubles make the declared 96 bytes,
                                // which the byte constructor reads back.
                                case model_type.PLATE:
                                    PX_1D_SUBS_BYTE = 96;
                                    br.Write(c.NONSUBS);
                                    br.Write(c.NCSS);
                                    br.Write(c.reserve_int);
                                    br.Write(c.reserve_int);
                                    br.Write((double)c.c1z);
                                    br.Write((double)c.c2z);
                                    br.Write((double)c.c1fi);
                                    br.Write((double)c.c2fi);
                                    br.Write((double)c.BETA);
                                    br.Write((double)c.WEIGHT);
                                    br.Write((double)c.SIGPL);
                                    br.Write((double)c.KOEFFR);
                                    br.Write((double)c.ecc_y);
                                    br.Write((double)c.ecc_z);
                                    break;
                                // WALL_XY has the same 96-byte size as PLATE. Its constants are
                                // the in-plane x and y pairs instead of c1z, c2z and the
                                // rotational ones.
                                case model_type.WALL_XY:
                                    PX_1D_SUBS_BYTE = 96;
                                    br.Write(c.NONSUBS);
                                    br.Write(c.NCSS);
                                    br.Write(c.reserve_int);
                                    br.Write(c.reserve_int);
                                    br.Write((double)c.c1x);
                                    br.Write((double)c.c1y);
                                    br.Write((double)c.c2x);
                                    br.Write((double)c.c2y);
                                    br.Write((double)c.BETA);
                                    br.Write((double)c.WEIGHT);
                                    br.Write((double)c.SIGPL);
                                    br.Write((double)c.KOEFFR);
                                    br.Write((double)c.ecc_y);
                                    br.Write((double)c.ecc_z);
                                    break;
                                // SHELL and WARPING write the full set of fourteen doubles after
                                // the four integers, 16 + 112 = 128 bytes.
                                case model_type.SHELL:
                                case model_type.WARPING:
                                    PX_1D_SUBS_BYTE = 128; // same as Warping
                                    br.Write(c.NONSUBS);
                                    br.Write(c.NCSS);
                                    br.Write(c.reserve_int);
                                    br.Write(c.reserve_int);
                                    br.Write((double)c.c1x);
                                    br.Write((double)c.c1y);
                                    br.Write((double)c.c1z);
                                    br.Write((double)c.c2x);
                                    br.Write((double)c.c2y);
                                    br.Write((double)c.c2z);
                                    br.Write((double)c.c1fi);
                                    br.Write((double)c.c2fi);
                                    br.Write((double)c.BETA);
                                    br.Write((double)c.WEIGHT);
                                    br.Write((double)c.SIGPL);
                                    br.Write((double)c.KOEFFR);
                                    br.Write((double)c.ecc_y);
                                    br.Write((double)c.ecc_z);
                                    break;
                                // MEMBRANE writes reserve_double in the last slot and no
                                // eccentricity, which gives 80 bytes.
                                case model_type.MEMBRANE:
                                    PX_1D_SUBS_BYTE = 80;
                                    br.Write(c.NONSUBS);
                                    br.Write(c.NCSS);
                                    br.Write(c.reserve_int);
                                    br.Write(c.reserve_int);
                                    br.Write((double)c.c1x);
                                    br.Write((double)c.c1y);
                                    br.Write((double)c.c1z);
                                    br.Write((double)c.BETA);
                                    br.Write((double)c.WEIGHT);
                                    br.Write((double)c.SIGPL);
                                    br.Write((double)c.KOEFFR);
                                    br.Write((double)c.reserve_double);
                                    break;
                                default:
                                    throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                            }
                        }
                        // All records share the single layout chosen by model_type, so the last
                        // size set in the loop is right for the whole table.
                        header_array[(int)Header.e_ix.PX_1D_SUBS_BYTE] = PX_1D_SUBS_BYTE;
                        // The checked cast throws OverflowException once the table starts beyond
                        // the 32-bit range the header can hold.
                        header_array[(int)Header.e_ix.PX_1D_SUBS_TAB] = checked((int)PX_1D_SUBS_TAB);
                        header_array[(int)Header.e_ix.PX_1D_SUBS_POC] = PX_1D_SUBS_POC;
                    }
                }

                /// <summary>
                /// Записует "Подгруппу упругих опор".
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, List<Subsoil> subsoil, model_type model_type)
                {
                    // The list version behaves like the dictionary version but writes records in
                    // list order. The header keeps the same table slots, so whichever of the two
                    // runs last sets the entries.
                    int PX_1D_SUBS_BYTE = 0;
                    long PX_1D_SUBS_TAB = br.BaseStream.Position;
                    int PX_1D_SUBS_POC = subsoil != null ? subsoil.Count : 0;

                    // A null or empty list writes nothing and leaves the header as it was.
                    if (subsoil != null && PX_1D_SUBS_POC > 0) // Если заполнено
                    {
                        // Record i in the file is subsoil[i], so a record's position in the table
                        // matches its list index.
                        for (int i = 0; i < PX_1D_SUBS_POC; i++)
                        {
                            switch (model_type)
                            {
                                // The layouts below match the dictionary version byte for byte:
                                // 96, 96, 128 and 80 bytes.
                                case model_type.PLATE:
                                    PX_1D_SUBS_BYTE = 96;
                                    br.Write(subsoil[i].NONSUBS);
                                    br.Write(subsoil[i].NCSS);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write((double)subsoil[i].c1z);
                                    br.Write((double)subsoil[i].c2z);
                                    br.Write((double)subsoil[i].c1fi);
                                    br.Write((double)subsoil[i].c2fi);
                                    br.Write((double)subsoil[i].BETA);
                                    br.Write((double)subsoil[i].WEIGHT);
                                    br.Write((double)subsoil[i].SIGPL);
                                    br.Write((double)subsoil[i].KOEFFR);
                                    br.Write((double)subsoil[i].ecc_y);
                                    br.Write((double)subsoil[i].ecc_z);
                                    break;
                                case model_type.WALL_XY:
                                    PX_1D_SUBS_BYTE = 96;
                                    br.Write(subsoil[i].NONSUBS);
                                    br.Write(subsoil[i].NCSS);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write((double)subsoil[i].c1x);
                                    br.Write((double)subsoil[i].c1y);
                                    br.Write((double)subsoil[i].c2x);
                                    br.Write((double)subsoil[i].c2y);
                                    br.Write((double)subsoil[i].BETA);
                                    br.Write((double)subsoil[i].WEIGHT);
                                    br.Write((double)subsoil[i].SIGPL);
                                    br.Write((double)subsoil[i].KOEFFR);
                                    br.Write((double)subsoil[i].ecc_y);
                                    br.Write((double)subsoil[i].ecc_z);
                                    break;
                                case model_type.SHELL:
                                case model_type.WARPING:
                                    PX_1D_SUBS_BYTE = 128; // Same as Warping
                                    br.Write(subsoil[i].NONSUBS);
                                    br.Write(subsoil[i].NCSS);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write((double)subsoil[i].c1x);
                                    br.Write((double)subsoil[i].c1y);
                                    br.Write((double)subsoil[i].c1z);
                                    br.Write((double)subsoil[i].c2x);
                                    br.Write((double)subsoil[i].c2y);
                                    br.Write((double)subsoil[i].c2z);
                                    br.Write((double)subsoil[i].c1fi);
                                    br.Write((double)subsoil[i].c2fi);
                                    br.Write((double)subsoil[i].BETA);
                                    br.Write((double)subsoil[i].WEIGHT);
                                    br.Write((double)subsoil[i].SIGPL);
                                    br.Write((double)subsoil[i].KOEFFR);
                                    br.Write((double)subsoil[i].ecc_y);
                                    br.Write((double)subsoil[i].ecc_z);
                                    break;
                                // As in the other overload, MEMBRANE ends with reserve_double and
                                // leaves out the eccentricity.
                                case model_type.MEMBRANE:
                                    PX_1D_SUBS_BYTE = 80;
                                    br.Write(subsoil[i].NONSUBS);
                                    br.Write(subsoil[i].NCSS);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write((double)subsoil[i].c1x);
                                    br.Write((double)subsoil[i].c1y);
                                    br.Write((double)subsoil[i].c1z);
                                    br.Write((double)subsoil[i].BETA);
                                    br.Write((double)subsoil[i].WEIGHT);
                                    br.Write((double)subsoil[i].SIGPL);
                                    br.Write((double)subsoil[i].KOEFFR);
                                    br.Write((double)subsoil[i].reserve_double);
                                    break;
                                default:
                                    throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                            }
                        }
                        // These three entries describe the table for the reader: record size,
                        // start offset and record count.
                        header_array[(int)Header.e_ix.PX_1D_SUBS_BYTE] = PX_1D_SUBS_BYTE;
                        header_array[(int)Header.e_ix.PX_1D_SUBS_TAB] = checked((int)PX_1D_SUBS_TAB);
                        header_array[(int)Header.e_ix.PX_1D_SUBS_POC] = PX_1D_SUBS_POC;
                    }
                }

            } // Subsoil

            public partial class Release
            {
                /// <summary>
                /// All values have private setters, so only code inside Release can assign them
                /// once an instance exists.
                /// </summary>
                public int IREL { get; private set; }
                public int ITYP { get; private set; }
                public int IFUN1 { get; private set; }
                public int IFUN2 { get; private set; }
                public int reserve_int { get; private set; }
                public double SREL { get; private set; }
                public double FRICT1 { get; private set; }
                public double FRICT2 { get; private set; }

                /// <summary>
                /// The only value here with a public way to change it, through WriteITF.
                /// </summary>
                public int ITF_odkaz { get; private set; }

                /// <summary>
                /// Stores the given number in ITF_odkaz without checking it. Nothing is written to
                /// any stream despite the method's name.
                /// </summary>
                public void WriteITF(int itf)
                {
                    // A later call replaces the earlier value.
                    ITF_odkaz = itf;
                }
            } // Release
        } // Elements_1D
    }
}
