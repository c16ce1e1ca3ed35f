/*
 * Builds, reads and writes the binary records for 2D elements: subsoil springs, corner
 * eccentricities and laminate units, plus the property layout of 3D stiffness and a reverse lookup
 * over it. Subsoil records come either from geotechnical settings through AddSubsoil or from a
 * byte array through the model-type constructor. RigidOrValue and ModifyWithCoef then adjust their
 * coefficients. Each static Write appends one table to the BinaryWriter and then stores three
 * facts in header_array: where the table begins, the bytes per record and the record count, so a
 * reader can find it. The byte-array constructors decode the same per-model-type field order that
 * the matching Write emits, so the two sides must change together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolverMc;
using static SolverM.VelkaData;
using Functions = SolverMc.Functions;
using static SolverM.Const;
using static SolverM.FilPXDS.Elements_2D;
using static SolverM.FilPXDS.Elements_3D;
using static SolverM.FilPXDS.Elements_3D.Stiffness;

namespace SolverM
{
    public partial class FilPXDS
    {

        public partial class Elements_2D
        {
            #region [Nested class - Subsoil]
            public partial class Subsoil
            {
                /// <summary>
                /// Turns geotechnical settings into a Subsoil for element index, or returns null
                /// when geo_set is null, is an assign-stiffness setting or is any other type.
                /// Soilin settings give subsoil_type 1 and Pasternak settings give 3. With a
                /// template ss, a deep clone is kept and only its non-positive coefficients are
                /// taken from the settings. Each filled slot adds its bit to Soilin_mod: c1x=1,
                /// c1y=2, c1z=4, c2x=8, c2y=16. Without a template, all five come from the settings
                /// with mask 31.
                /// </summary>
                public static Subsoil AddSubsoil(AnalysisGeotechnicalSettings geo_set, int index, Subsoil ss = null)
                {
                    Subsoil ret_val = null;
                    // A null geo_set falls through to the final return and yields null.
                    if (geo_set != null)
                    {
                        // Assign-stiffness settings produce no subsoil here; null is returned
                        // right away.
                        if (geo_set is GeotechnicalAssignStiffnessSettings)
                        {
                            return ret_val;
                        }
                        else if (geo_set is GeotechnicalSoilinSettings soilin)
                        {
                            // The template's own values are tested, not the clone's. A positive
                            // value is kept, while zero or the rigid marker -1 written by
                            // RigidOrValue is replaced by the settings value.
                            if (ss != null)
                            {
                                // Cloning keeps the caller's template unchanged while the copy's
                                // type, index and coefficients are overwritten.
                                ret_val = DeepClone(ss);
                                ret_val.subsoil_type = 1;
                                ret_val.ixx = index;
                                // Example: template c1x=0, c1y=5, c1z=-1, c2x=2, c2y=0 takes c1x,
                                // c1z and c2y from soilin, adding 1+4+16=21 to the Soilin_mod
                                // copied from the template.
                                if (ss.c1x <= 0)
                                {
                                    ret_val.c1x = soilin.c1_x;
                                    // Math.Pow gives a double, so the cast to byte yields 1, 2, 4,
                                    // 8 or 16. The addition stacks on whatever Soilin_mod the
                                    // clone already held.
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 0);
                                }
                                if (ss.c1y <= 0)
                                {
                                    ret_val.c1y = soilin.c1_y;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 1);
                                }
                                if (ss.c1z <= 0)
                                {
                                    ret_val.c1z = soilin.c1_z;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 2);
                                }
                                if (ss.c2x <= 0)
                                {
                                    ret_val.c2x = soilin.c2_x;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 3);
                                }
                                if (ss.c2y <= 0)
                                {
                                    ret_val.c2y = soilin.c2_y;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 4);
                                }
                            }
                            else
                            {
                                // Mask 31 is the five lowest bits set, marking every coefficient
                                // as taken from the settings.
                                ret_val = new Subsoil(1, soilin.c1_x, soilin.c1_y, soilin.c1_z, soilin.c2_x, soilin.c2_y, index, (byte)31);
                            }
                        }
                        else if (geo_set is GeotechnicalPasternakSettings px)
                        {
                            // Same filling rule as the Soilin branch, but with Pasternak values
                            // and subsoil_type 3.
                            if (ss != null)
                            {
                                ret_val = DeepClone(ss);
                                ret_val.subsoil_type = 3;
                                ret_val.ixx = index;
                                if (ss.c1x <= 0)
                                {
                                    ret_val.c1x = px.c1_x;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 0);
                                }
                                if (ss.c1y <= 0)
                                {
                                    ret_val.c1y = px.c1_y;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 1);
                                }
                                if (ss.c1z <= 0)
                                {
                                    ret_val.c1z = px.c1_z;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 2);
                                }
                                if (ss.c2x <= 0)
                                {
                                    ret_val.c2x = px.c2_x;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 3);
                                }
                                if (ss.c2y <= 0)
                                {
                                    ret_val.c2y = px.c2_y;
                                    ret_val.Soilin_mod += (byte)Math.Pow(2, 4);
                                }
                            }
                            else
                            {
                                // Built entirely from Pasternak settings, so all five coefficient
                                // bits are set in the mask.
                                ret_val = new Subsoil(3, px.c1_x, px.c1_y, px.c1_z, px.c2_x, px.c2_y, index, (byte)31);
                            }
                        }
                    }
                    // Reached by the null geo_set case and by any settings type that matches none
                    // of the branches, both returning null.
                    return ret_val;
                }

                /// <summary>
                /// Sets one coefficient slot chosen by direction: x, y and z map to c1x, c1y and
                /// c1z, while shear_x and shear_y map to c2x and c2y. When rigid is true the slot
                /// gets -1 and c is ignored. When rigid is false or null the slot gets c. Any other
                /// direction leaves every slot unchanged.
                /// </summary>
                public void RigidOrValue(direction direction, bool? rigid, double c)
                {
                    // The -1 marker is non-positive, so AddSubsoil treats a slot marked rigid this
                    // way as unset and fills it from settings.
                    double rigid_coef = -1;
                    switch (direction)
                    {
                        case direction.x:
                            c1x = rigid == true ? rigid_coef : c;
                            break;
                        case direction.y:
                            c1y = rigid == true ? rigid_coef : c;
                            break;
                        case direction.z:
                            c1z = rigid == true ? rigid_coef : c;
                            break;
                        case direction.shear_x:
                            c2x = rigid == true ? rigid_coef : c;
                            break;
                        case direction.shear_y:
                            c2y = rigid == true ? rigid_coef : c;
                            break;
                        default:
                            break;
                    }
                }

                /// <summary>
                /// Scales each coefficient by its matching factor from sc, in place. A rigid marker
                /// is scaled too: -1 times a factor of 2 becomes -2, which stays non-positive.
                /// </summary>
                public void ModifyWithCoef(GeotechnicalAssignStiffnessSurfaceCoeficients sc)
                {
                    c1x *= sc.c1_x;
                    c1y *= sc.c1_y;
                    c1z *= sc.c1_z;
                    c2x *= sc.c2_x;
                    c2y *= sc.c2_y;
                }

                /// <summary>
                /// Decodes one record from array at start_index, with the field set chosen by
                /// model_type. PLATE keeps c1z, c2x and c2y. SHELL and WARPING keep all five
                /// coefficients. MEMBRANE keeps c1x, c1y and c1z. Coefficients outside a layout are
                /// not assigned here. start_index is a local copy, so the caller must step to the
                /// next record itself.
                /// </summary>
                public Subsoil(model_type model_type, byte[] array, int start_index, int index)
                {
                    // ixx comes from the caller, not from the bytes, so it reflects the record's
                    // position as the caller counts it.
                    this.ixx = index;
                    switch (model_type)
                    {
                        case model_type.PLATE:
                            // The shared prefix is two 32-bit integers, four single bytes and one
                            // more 32-bit integer. It is identical in all three layouts.
                            this.NONSUBS = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.NCSS = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.Soilin_mod = array[start_index];
                            start_index += Const.Si.b;
                            // The three reserve bytes all land in one field, so only the last one
                            // read survives. Advancing start_index each time is what keeps the
                            // following fields aligned.
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_int = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            // The plate layout starts its doubles at c1z; c1x and c1y are not part
                            // of a plate record.
                            this.c1z = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c2x = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c2y = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.BETA = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.WEIGHT = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.SIGPL = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.KOEFFR = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            // Plates carry one trailing reserve double, while shell and membrane
                            // records carry three.
                            this.reserve_double = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            break;
                        // SHELL and WARPING share one layout.
                        case model_type.SHELL:
                        case model_type.WARPING:
                            this.NONSUBS = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.NCSS = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.Soilin_mod = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_int = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.c1x = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c1y = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c1z = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c2x = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c2y = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.BETA = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.WEIGHT = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.SIGPL = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.KOEFFR = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            // The three trailing reserve doubles overwrite one field, and each
                            // read still advances the offset to the end of the record.
                            this.reserve_double = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.reserve_double = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.reserve_double = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            break;
                        // The membrane layout has no c2x or c2y slots; BETA follows directly after
                        // c1z.
                        case model_type.MEMBRANE:
                            this.NONSUBS = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.NCSS = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.Soilin_mod = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_byte = array[start_index];
                            start_index += Const.Si.b;
                            this.reserve_int = BitConverter.ToInt32(array, start_index);
                            start_index += Const.Si.i32;
                            this.c1x = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c1y = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.c1z = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.BETA = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.WEIGHT = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.SIGPL = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.KOEFFR = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.reserve_double = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.reserve_double = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            this.reserve_double = BitConverter.ToDouble(array, start_index);
                            start_index += Const.Si.db;
                            break;
                        // Model types without a record layout here, such as GRILLAGE, are rejected
                        // with an exception.
                        default:
                            throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                    }
                }

                /// <summary>
                /// Appends every subsoil in the dictionary's enumeration order, writing only the
                /// values; the keys are not stored. The fields go out in the same order the
                /// byte-array constructor reads them for that model type. The header slots are
                /// filled only when at least one record was written.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, Dictionary<int, Subsoil> subsoil, model_type model_type)
                {
                    // Captured before writing, so the header points at the first byte of this
                    // table.
                    long br_pos_tab = br.BaseStream.Position;
                    var subsoil_pocet = subsoil.Count;
                    int subsoil_byte = 0;

                    if (subsoil != null && subsoil.Count > 0)
                    {
                        foreach (var ss in subsoil.Values)
                        {
                            switch (model_type)
                            {
                                case model_type.PLATE:
                                    // The record size depends only on model_type, so every pass of
                                    // the loop assigns the same constant.
                                    subsoil_byte = Si.plate_subsoil;
                                    // BinaryWriter.Write picks its overload from the property
                                    // type, so an int writes 4 bytes, a byte 1 and a double 8.
                                    // Those widths must match the Si steps used by the reader.
                                    br.Write(ss.NONSUBS);
                                    br.Write(ss.NCSS);
                                    br.Write(ss.Soilin_mod);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_byte);
                                    // The prefix written here mirrors the reader: two ints,
                                    // Soilin_mod, the reserve byte three times, then the reserve
                                    // int.
                                    br.Write(ss.reserve_int);
                                    br.Write(ss.c1z);
                                    br.Write(ss.c2x);
                                    br.Write(ss.c2y);
                                    br.Write(ss.BETA);
                                    br.Write(ss.WEIGHT);
                                    br.Write(ss.SIGPL);
                                    br.Write(ss.KOEFFR);
                                    br.Write(ss.reserve_double);
                                    break;
                                case model_type.SHELL:
                                case model_type.WARPING:
                                    subsoil_byte = Si.grillage_and_shell_subsoil;
                                    br.Write(ss.NONSUBS);
                                    br.Write(ss.NCSS);
                                    br.Write(ss.Soilin_mod);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_int);
                                    br.Write(ss.c1x);
                                    br.Write(ss.c1y);
                                    br.Write(ss.c1z);
                                    br.Write(ss.c2x);
                                    br.Write(ss.c2y);
                                    br.Write(ss.BETA);
                                    br.Write(ss.WEIGHT);
                                    br.Write(ss.SIGPL);
                                    br.Write(ss.KOEFFR);
                                    br.Write(ss.reserve_double);
                                    br.Write(ss.reserve_double);
                                    br.Write(ss.reserve_double);
                                    break;
                                case model_type.MEMBRANE:
                                    subsoil_byte = Si.membrane_subsoil;
                                    br.Write(ss.NONSUBS);
                                    br.Write(ss.NCSS);
                                    br.Write(ss.Soilin_mod);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_byte);
                                    br.Write(ss.reserve_int);
                                    br.Write(ss.c1x);
                                    br.Write(ss.c1y);
                                    br.Write(ss.c1z);
                                    br.Write(ss.BETA);
                                    br.Write(ss.WEIGHT);
                                    br.Write(ss.SIGPL);
                                    br.Write(ss.KOEFFR);
                                    br.Write(ss.reserve_double);
                                    br.Write(ss.reserve_double);
                                    br.Write(ss.reserve_double);
                                    break;
                                default:
                                    throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                            }
                        }
                        // GetHashCode on an enum member returns a hash of its underlying value,
                        // and that hash is used here as the header slot index.
                        header_array[Header.e_ix.PX_2D_SUBS_BYTE.GetHashCode()] = subsoil_byte;
                        // checked makes the cast throw OverflowException if the table starts
                        // beyond int.MaxValue, instead of storing a wrapped offset.
                        header_array[Header.e_ix.PX_2D_SUBS_TAB.GetHashCode()] = checked((int)br_pos_tab);
                        // Stores the record count, which together with the byte size and the start
                        // offset lets a reader walk the table.
                        header_array[Header.e_ix.PX_2D_SUBS_POC.GetHashCode()] = subsoil_pocet;
                    }
                }

                /// <summary>
                /// List form of the subsoil writer, emitting records in list order with the same
                /// per-model-type layouts and header slots as the dictionary form.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, List<Subsoil> subsoil, model_type model_type)
                {
                    long br_pos_tab = br.BaseStream.Position;
                    var subsoil_pocet = subsoil.Count;
                    int subsoil_byte = 0;

                    if (subsoil != null && subsoil.Count > 0)
                    {
                        // Record i of the table is subsoil[i], so a reader that passes i as the
                        // index gets the list position back.
                        for (int i = 0; i < subsoil_pocet; i++)
                        {
                            switch (model_type)
                            {
                                case model_type.PLATE:
                                    // Same plate field order as the dictionary overload and the
                                    // reader: prefix, then c1z, c2x, c2y, four properties and one
                                    // reserve double.
                                    subsoil_byte = Si.plate_subsoil;
                                    br.Write(subsoil[i].NONSUBS);
                                    br.Write(subsoil[i].NCSS);
                                    br.Write(subsoil[i].Soilin_mod);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write(subsoil[i].c1z);
                                    br.Write(subsoil[i].c2x);
                                    br.Write(subsoil[i].c2y);
                                    br.Write(subsoil[i].BETA);
                                    br.Write(subsoil[i].WEIGHT);
                                    br.Write(subsoil[i].SIGPL);
                                    br.Write(subsoil[i].KOEFFR);
                                    br.Write(subsoil[i].reserve_double);
                                    break;
                                case model_type.SHELL:
                                case model_type.WARPING:
                                    subsoil_byte = Si.grillage_and_shell_subsoil;
                                    br.Write(subsoil[i].NONSUBS);
                                    br.Write(subsoil[i].NCSS);
                                    br.Write(subsoil[i].Soilin_mod);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write(subsoil[i].c1x);
                                    br.Write(subsoil[i].c1y);
                                    br.Write(subsoil[i].c1z);
                                    br.Write(subsoil[i].c2x);
                                    br.Write(subsoil[i].c2y);
                                    br.Write(subsoil[i].BETA);
                                    br.Write(subsoil[i].WEIGHT);
                                    br.Write(subsoil[i].SIGPL);
                                    br.Write(subsoil[i].KOEFFR);
                                    br.Write(subsoil[i].reserve_double);
                                    br.Write(subsoil[i].reserve_double);
                                    br.Write(subsoil[i].reserve_double);
                                    break;
                                case model_type.MEMBRANE:
                                    subsoil_byte = Si.membrane_subsoil;
                                    br.Write(subsoil[i].NONSUBS);
                                    br.Write(subsoil[i].NCSS);
                                    br.Write(subsoil[i].Soilin_mod);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_byte);
                                    br.Write(subsoil[i].reserve_int);
                                    br.Write(subsoil[i].c1x);
                                    br.Write(subsoil[i].c1y);
                                    br.Write(subsoil[i].c1z);
                                    br.Write(subsoil[i].BETA);
                                    br.Write(subsoil[i].WEIGHT);
                                    br.Write(subsoil[i].SIGPL);
                                    br.Write(subsoil[i].KOEFFR);
                                    br.Write(subsoil[i].reserve_double);
                                    br.Write(subsoil[i].reserve_double);
                                    br.Write(subsoil[i].reserve_double);
                                    break;
                                default:
                                    throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                            }
                        }
                        // These overwrite the same three header slots as the dictionary overload,
                        // so the table written last is the one the header points to.
                        header_array[Header.e_ix.PX_2D_SUBS_BYTE.GetHashCode()] = subsoil_byte;
                        header_array[Header.e_ix.PX_2D_SUBS_TAB.GetHashCode()] = checked((int)br_pos_tab);
                        header_array[Header.e_ix.PX_2D_SUBS_POC.GetHashCode()] = subsoil_pocet;
                    }
                }
            }
            #endregion [Nested class - Subsoil]

            #region [Nested class - Release]
            [Serializable]
            public class Release
            {
                /// <summary>
                /// Global element ID.
                /// </summary>
                public int NELEM { get; private set; }
                public int NSIDE { get; private set; }
                /// <summary>
                /// Odpovídající NPAR kontaktní vlastnosti.
                /// </summary>
                public int NPAR { get; private set; }
                public int reserve_int { get; private set; }
                public double PK { get; private set; }
                public double UHEL { get; private set; }
                public double reserve_double { get; private set; }

                public Release()
                {
                }

                public Release(model_type model_type, byte[] array)
                {
                }

                public static void Write(BinaryWriter br, ref int[] header_array, FilePKON.Contact1D release)
                {
                }
                public static void Write(BinaryWriter br, ref int[] header_array, List<Release> release, model_type model_type)
                {
                    long br_pos_tab = br.BaseStream.Position;
                    var release_pocet = release.Count;

                    if (release != null && release.Count > 0)
                    {
                        for (int i = 0; i < release_pocet; i++)
                        {
                        }
                    }
                }
            }
            #endregion [Nested class - Release]

            #region [Nested class - Eccentricity]
            [Serializable]
            public class Eccentricity
            {
                /// <summary>
                /// Each corner starts as a zero-filled three-component array, so a default instance
                /// describes no offset at any corner.
                /// </summary>
                public double[] coordinate_1 { get; private set; } = new double[3];
                public double[] coordinate_2 { get; private set; } = new double[3];
                public double[] coordinate_3 { get; private set; } = new double[3];
                public double[] coordinate_4 { get; private set; } = new double[3];

                public Eccentricity()
                {
                }

                /// <summary>
                /// All four corners refer to the same ecc array instance, so an in-place change to
                /// one element shows up at every corner.
                /// </summary>
                public Eccentricity(double[] ecc)
                {
                    this.coordinate_1 = ecc;
                    this.coordinate_2 = ecc;
                    this.coordinate_3 = ecc;
                    this.coordinate_4 = ecc;
                }

                /// <summary>
                /// Only corner 1 receives the z offset. Corners 2 to 4 keep their zero-filled
                /// arrays.
                /// </summary>
                public Eccentricity(double ecc_z)
                {
                    this.coordinate_1[2] = ecc_z;
                }

                /// <summary>
                /// The corners are read from start_index as four consecutive blocks, in corner
                /// order 1 to 4. Plates and grillages store PLANE_2D components per corner, the
                /// other types Si.double_3 bytes.
                /// </summary>
                public Eccentricity(model_type model_type, byte[] array, int start_index)
                {
                    int space = (model_type == model_type.PLATE || model_type == model_type.GRILLAGE)
                        ? Const.PLANE_2D * Const.Si.db
                        : Const.Si.double_3;
                    // Corner k begins (k-1) * space bytes after start_index, so corner 3 starts 2
                    // * space bytes in.
                    coordinate_1 = ReadCorner(array, start_index, space);
                    coordinate_2 = ReadCorner(array, start_index + space, space);
                    coordinate_3 = ReadCorner(array, start_index + 2 * space, space);
                    coordinate_4 = ReadCorner(array, start_index + 3 * space, space);
                }

                /// <summary>
                /// Takes up to space bytes from offset and decodes them with
                /// Functions.ConvertByteToArrayDouble. Skip and Take stop at the end of the array,
                /// so a short array gives a shorter result instead of throwing here.
                /// </summary>
                private static double[] ReadCorner(byte[] array, int offset, int space)
                {
                    double[] corner = Functions.ConvertByteToArrayDouble(array
                        .Skip(offset)
                        .Take(space)
                        .ToArray());
                    // Padding to three components lets callers index [0], [1] and [2] for every
                    // model type. Array.Resize fills the new slots with zero.
                    if (corner.Length < 3)
                    {
                        Array.Resize(ref corner, 3);
                    }
                    return corner;
                }

                /// <summary>
                /// Adds ecc to this instance corner by corner through Functions.SumTwoArrays,
                /// replacing each corner reference with the returned array.
                /// </summary>
                public void Add(Eccentricity ecc)
                {
                    this.coordinate_1 = Functions.SumTwoArrays(this.coordinate_1, ecc.coordinate_1);
                    this.coordinate_2 = Functions.SumTwoArrays(this.coordinate_2, ecc.coordinate_2);
                    this.coordinate_3 = Functions.SumTwoArrays(this.coordinate_3, ecc.coordinate_3);
                    this.coordinate_4 = Functions.SumTwoArrays(this.coordinate_4, ecc.coordinate_4);
                }

                public class EccentricityComparer : IEqualityComparer<FilPXDS.Elements_2D.Eccentricity>
                {
                    public bool Equals(FilPXDS.Elements_2D.Eccentricity s1, FilPXDS.Elements_2D.Eccentricity s2)
                    {
                        return s1.coordinate_1.Equals(s2.coordinate_1) && s1.coordinate_2.Equals(s2.coordinate_2) && s1.coordinate_3.Equals(s2.coordinate_3) && s1.coordinate_4.Equals(s2.coordinate_4);
                    }

                    public int GetHashCode(FilPXDS.Elements_2D.Eccentricity obj)
                    {
                        return obj.coordinate_1.GetHashCode();
                    }
                }

                /// <summary>
                /// Writes the dictionary keys in enumeration order, four corners per record. The
                /// int values are not written. Plates and grillages write PLANE_2D components per
                /// corner, while shell, membrane and warping models write PLANE_3D components. That
                /// matches what the byte-array constructor reads back.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, Dictionary<Eccentricity, int> eccentricity, model_type model_type)
                {
                    long br_pos_tab = br.BaseStream.Position;
                    var eccentricity_pocet = eccentricity.Count;
                    // Set inside the loop from model_type, so it stays 0 only when nothing is
                    // written. In that case the header is not touched.
                    int eccentricity_byte = 0;

                    if (eccentricity != null && eccentricity.Count > 0)
                    {
                        // The model-type switch runs once per key, but its result depends only on
                        // model_type, so every record has the same width.
                        foreach (var item in eccentricity.Keys)
                        {
                            int num_of_dims = 0;

                            // Unlike the subsoil writer, GRILLAGE is accepted here and shares the
                            // plate layout.
                            switch (model_type)
                            {
                                case model_type.PLATE:
                                case model_type.GRILLAGE:
                                    eccentricity_byte = Si.plate_bar_eccentricity;
                                    num_of_dims = Const.PLANE_2D;
                                    break;
                                case model_type.SHELL:
                                case model_type.MEMBRANE:
                                case model_type.WARPING:
                                    eccentricity_byte = Si.shell_membrane_eccentricity;
                                    num_of_dims = Const.PLANE_3D;
                                    break;
                                default:
                                    throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                            }

                            // Corners are written in order 1 to 4, each as num_of_dims consecutive
                            // doubles, which gives the block order ReadCorner expects.
                            for (int i = 0; i < num_of_dims; i++)
                            {
                                br.Write(item.coordinate_1[i]);
                            }

                            for (int i = 0; i < num_of_dims; i++)
                            {
                                br.Write(item.coordinate_2[i]);
                            }

                            for (int i = 0; i < num_of_dims; i++)
                            {
                                br.Write(item.coordinate_3[i]);
                            }

                            for (int i = 0; i < num_of_dims; i++)
                            {
                                br.Write(item.coordinate_4[i]);
                            }
                        }
                        // Records the table's record size, start offset and count in the
                        // eccentricity header slots. This happens only after every record is
                        // written.
                        header_array[Header.e_ix.PX_2D_EXC_BYTE.GetHashCode()] = eccentricity_byte;
                        // The checked cast throws OverflowException rather than storing a wrapped
                        // offset when the position exceeds int.MaxValue.
                        header_array[Header.e_ix.PX_2D_EXC_TAB.GetHashCode()] = checked((int)br_pos_tab);
                        header_array[Header.e_ix.PX_2D_EXC_POC.GetHashCode()] = eccentricity_pocet;
                    }
                }

                /// <summary>
                /// List form of the eccentricity writer, writing in list order with the same
                /// per-model-type widths and header slots as the dictionary form.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, List<Eccentricity> eccentricity, model_type model_type)
                {
                    long br_pos_tab = br.BaseStream.Position;
                    var eccentricity_pocet = eccentricity.Count;
                    int eccentricity_byte = 0;

                    if (eccentricity != null && eccentricity.Count > 0)
                    {
                        for (int i = 0; i < eccentricity_pocet; i++)
                        {
                            switch (model_type)
                            {
                                case model_type.PLATE:
                                case model_type.GRILLAGE:
                                    eccentricity_byte = Si.plate_bar_eccentricity;
                                    // Only the first PLANE_2D components of each corner are
                                    // written. Any further components in the array stay in memory
                                    // and do not reach the file.
                                    for (int j = 0; j < Const.PLANE_2D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_1[j]);
                                    }
                                    for (int j = 0; j < Const.PLANE_2D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_2[j]);
                                    }

                                    for (int j = 0; j < Const.PLANE_2D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_3[j]);
                                    }

                                    for (int j = 0; j < Const.PLANE_2D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_4[j]);
                                    }
                                    break;
                                case model_type.SHELL:
                                case model_type.MEMBRANE:
                                case model_type.WARPING:
                                    // Shell, membrane and warping records write PLANE_3D
                                    // components per corner, with the block order again corner 1
                                    // to 4.
                                    eccentricity_byte = Si.shell_membrane_eccentricity;

                                    for (int j = 0; j < Const.PLANE_3D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_1[j]);
                                    }

                                    for (int j = 0; j < Const.PLANE_3D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_2[j]);
                                    }

                                    for (int j = 0; j < Const.PLANE_3D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_3[j]);
                                    }

                                    for (int j = 0; j < Const.PLANE_3D; j++)
                                    {
                                        br.Write(eccentricity[i].coordinate_4[j]);
                                    }
                                    break;
                                default:
                                    throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                            }
                        }

                        // These share the header slots of the dictionary overload, so whichever
                        // writer runs last decides where the header points.
                        header_array[Header.e_ix.PX_2D_EXC_BYTE.GetHashCode()] = eccentricity_byte;
                        header_array[Header.e_ix.PX_2D_EXC_TAB.GetHashCode()] = checked((int)br_pos_tab);
                        header_array[Header.e_ix.PX_2D_EXC_POC.GetHashCode()] = eccentricity_pocet;
                    }
                }
            }

            #endregion [Nested class - Eccentricity]

            #region [Nested class - LaminateUnit]
            [Serializable]
            public class LaminateUnit
            {
                public int ID { get; private set; }
                public int LINEAR_LAMINATE { get; private set; }
                public int NLAYERS { get; private set; }
                public int reserve_int { get; private set; }
                /// <summary>
                /// NPOINT starts as an empty list, while ALFA, ZPOINT and SIGMA_UNIT stay null
                /// until the full constructor sets them.
                /// </summary>
                public List<int> NPOINT { get; private set; } = new List<int>();
                public double[] ALFA { get; private set; }
                public double[] ZPOINT { get; private set; }
                public double[] SIGMA_UNIT { get; private set; }
                public double reserve_double { get; private set; }
                public LaminateUnit()
                {
                }

                /// <summary>
                /// Stores the list and arrays as given, without copying, so later changes by the
                /// caller show through this unit. NTYPE becomes ID. The reserve fields are not set.
                /// </summary>
                public LaminateUnit(int NTYPE, int LINEAR_LAMINATE, int NLAYERS, List<int> NPOINT, double[] ZPOINT, double[] ALFA, double[] SIGMA_UNIT)
                {
                    this.ID = NTYPE;
                    this.LINEAR_LAMINATE = LINEAR_LAMINATE;
                    this.NLAYERS = NLAYERS;
                    this.NPOINT = NPOINT;
                    this.ZPOINT = ZPOINT;
                    this.ALFA = ALFA;
                    this.SIGMA_UNIT = SIGMA_UNIT;
                }

                public class LaminateUnitComparer : IEqualityComparer<FilPXDS.Elements_2D.LaminateUnit>
                {
                    /// <summary>
                    /// Two units count as equal when ZPOINT, ALFA and SIGMA_UNIT match within 1e-12
                    /// by Functions.CompareTwoArrays. ID, LINEAR_LAMINATE, NLAYERS and NPOINT are
                    /// not compared.
                    /// </summary>
                    public bool Equals(FilPXDS.Elements_2D.LaminateUnit s1, FilPXDS.Elements_2D.LaminateUnit s2)
                    {
                        return Functions.CompareTwoArrays(s1.ZPOINT, s2.ZPOINT, 1e-12)
                            && Functions.CompareTwoArrays(s1.ALFA, s2.ALFA, 1e-12)
                            && Functions.CompareTwoArrays(s1.SIGMA_UNIT, s2.SIGMA_UNIT, 1e-12);
                    }

                    /// <summary>
                    /// The hash combines ID, LINEAR_LAMINATE and NLAYERS through
                    /// Functions.CombineHashes with the constants 17 and 31.
                    /// </summary>
                    public int GetHashCode(FilPXDS.Elements_2D.LaminateUnit obj)
                    {
                        var hashesToCombine = new List<object>() { obj.ID, obj.LINEAR_LAMINATE, obj.NLAYERS };
                        return Functions.CombineHashes(hashesToCombine, 17, 31);
                    }
                }

                /// <summary>
                /// Writes each unit in list order, followed by the table offset and count in the
                /// header. Unlike the subsoil and eccentricity writers it stores no record byte
                /// size. Records are variable-length, because the arrays and NPOINT are written
                /// through Functions.Write.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, List<LaminateUnit> laminate)
                {
                    long br_pos_tab = br.BaseStream.Position;
                    var laminate_pocet = laminate.Count;

                    if (laminate != null && laminate.Count > 0)
                    {
                        for (int i = 0; i < laminate_pocet; i++)
                        {
                            // The number written is the 1-based list position, not the unit's ID.
                            // Three units are numbered 1, 2 and 3 whatever IDs they hold. checked
                            // throws on overflow rather than wrapping.
                            br.Write(checked(i + 1));
                            br.Write(laminate[i].LINEAR_LAMINATE);
                            br.Write(laminate[i].NLAYERS);
                            // Field order after the three ints is NPOINT, ALFA, ZPOINT,
                            // SIGMA_UNIT, and a reader must follow that same sequence.
                            Functions.Write(br, laminate[i].NPOINT, 0);
                            Functions.Write(br, laminate[i].ALFA);
                            Functions.Write(br, laminate[i].ZPOINT);
                            Functions.Write(br, laminate[i].SIGMA_UNIT);
                        }
                        // The header slots are set only when the list is non-empty, so an empty
                        // list leaves any earlier offset and count in place.
                        header_array[Header.e_ix.PX_2D_LAM_TAB.GetHashCode()] = checked((int)br_pos_tab);
                        header_array[Header.e_ix.PX_2D_LAM_POC.GetHashCode()] = laminate_pocet;
                    }
                }
            }
            #endregion [Nested class - LaminateUnit]
        }

        [Serializable]
        public partial class Elements_3D
        {
            public partial class Stiffness
            {
                public int ContNorm { get; private set; }
                public int NCSS { get; private set; }
                public int ContSmyk { get; private set; }
                public sbyte rigid_normal_direction { get; private set; }
                public sbyte rigid_shear_direction { get; private set; }
                public short reserve_short { get; private set; }
                public stiffness_element_type NONSTIFF { get; private set; }
                public int reserve_int { get; private set; }
                public double D11 { get; private set; }
                public double D22 { get; private set; }
                public double D33 { get; private set; }
                public double D44 { get; private set; }
                public double D55 { get; private set; }
                public double D66 { get; private set; }
                public double D23 { get; private set; }
                public double D13 { get; private set; }
                public double D12 { get; private set; }
                public double SmykTuh { get; private set; }
                public double SoucTreni { get; private set; }
                public double TauMax { get; private set; }
                public double SigmaMax { get; private set; }
                public double SigmaS { get; private set; }
                public double alfa1 { get; private set; }
                public double alfa2 { get; private set; }
                public double alfa3 { get; private set; }
                public double E { get; private set; }
                public double Mi { get; private set; }
                public double G { get; private set; }
                public double AlfaX { get; private set; }
                public double AlfaY { get; private set; }
                public double AlfaZ { get; private set; }
                public double T { get; private set; }
                public double reserve_double { get; private set; }
            }

            /// <summary>
            /// Reverse lookup from an id to its Stiffness key by a linear scan of the dictionary.
            /// When several keys share value_id, the first in enumeration order wins. When none
            /// match, FirstOrDefault gives a default KeyValuePair, so the result is null.
            /// </summary>
            public static Stiffness GetStiffnesByValue(Dictionary<Stiffness, int> element_3D_stiffness, int value_id)
            {
                return element_3D_stiffness.FirstOrDefault(x => x.Value == value_id).Key;
            }
        }
    }
}
