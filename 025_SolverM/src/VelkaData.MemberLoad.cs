using System;
using System.Collections.Generic;
using System.Linq;
using SolverMi;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// A member load of a load case: the members it is put on (single members in
        /// <see cref="member"/>, member chains of form-finding loads in <see cref="member_list"/>)
        /// and the load itself, split by the input's kind like <see cref="LineLoad"/> and
        /// <see cref="SurfaceLoad"/>.
        /// </summary>
        [Serializable]
        public class MemberLoad
        {
            public int id { get; private set; }
            public List<Member> member { get; private set; } = new List<Member>();
            public List<List<Member>> member_list { get; private set; } = new List<List<Member>>();
            public MemberLoad_base load { get; private set; }

            public MemberLoad(ref member_load_base ML, ref VelkaData VD)
            {
                id = (int)ML.id;
                if (ML.members != null)
                    foreach (uint m in ML.members)
                        member.Add(VD.members.GetMemberById((int)m));

                switch (ML)
                {
                    case member_force_moment mf:
                        load = new MemberLoad_Force(mf, VD);
                        break;
                    case member_mass mm:
                        load = new MemberLoad_Mass(mm);
                        break;
                    case member_rotary_motion mrm:
                        load = new MemberLoad_rotary_motion(mrm);
                        break;
                    case member_rotation mr:
                        load = new MemberLoad_Rotation(mr, VD);
                        break;
                    case member_strain ms:
                        load = new MemberLoad_Strain(ms, VD);
                        break;
                    case member_temperature mt:
                        load = new MemberLoad_Temperature(mt);
                        break;
                    default:
                        throw new Exception("Unknown member load ID:\"" + id + "\".");
                }
            }

            /// <summary>Form-finding loads keep their members as chains, one per member_set.</summary>
            public MemberLoad(ref member_load_ff_base ML, ref VelkaData VD)
            {
                id = (int)ML.id;
                if (ML.member_set != null)
                    foreach (member_set_type set in ML.member_set)
                    { var ms = VD.members; member_list.Add((set.members ?? new int[0]).Select(m => ms.GetMemberById(m)).ToList()); }

                switch (ML)
                {
                    case member_form_finding mff:
                        load = new MemberLoad_Formfinding(mff, ref VD);
                        break;
                    default:
                        throw new Exception("Unknown member load ID:\"" + id + "\".");
                }
            }

            /// <summary>An imperfection of an imperfection case, on the members the input lists.</summary>
            public MemberLoad(ref member_imperfection_type m, ref VelkaData VD, double? limit_force, int? limit_force_analysis)
                : this((member_imperfection_type_base)m, VD, limit_force, limit_force_analysis) { }

            public MemberLoad(ref member_imperfection_type_general m, ref VelkaData VD, double? limit_force, int? limit_force_analysis)
                : this((member_imperfection_type_base)m, VD, limit_force, limit_force_analysis) { }

            private MemberLoad(member_imperfection_type_base m, VelkaData VD, double? limit_force, int? limit_force_analysis)
            {
                if (m.members != null)
                    foreach (uint id in m.members)
                        member.Add(VD.members.GetMemberById((int)id));
                load = new MemberLoad_Imperfection(m, limit_force, limit_force_analysis);
            }

            public static List<MemberLoad> CreateMemberLoad(member_load_base_all[] mls, ref VelkaData vd)
            {
                List<MemberLoad> list = new List<MemberLoad>();
                if (mls != null)
                {
                    for (int i = 0; i < mls.Length; i++)
                    {
                        switch (mls[i])
                        {
                            case member_load_base ml:
                                list.Add(new MemberLoad(ref ml, ref vd));
                                break;
                            case member_load_ff_base mlf:
                                list.Add(new MemberLoad(ref mlf, ref vd));
                                break;
                            default:
                                throw new Exception("Unknown member load ID:\"" + mls[i].id + "\".");
                        }
                    }
                }
                return list;
            }

            /// <summary>Drops deactivated members; a chain that holds one of them is dropped whole.</summary>
            public void DeleteMembers(IEnumerable<int> membersIds)
            {
                var ids = new HashSet<int>(membersIds);
                member = member.Where(x => !ids.Contains(x.id)).ToList();
                for (int i = member_list.Count - 1; i > -1; i--)
                    if (member_list[i].Any(x => ids.Contains(x.id)))
                        member_list.RemoveAt(i);
            }

            /// <summary>Points the load at the members of a modified member list (same ids).</summary>
            public void ReloadMembers(Members members)
            {
                member = member.Select(x => members.GetMemberById(x.id)).ToList();
                member_list = member_list.Select(set => set.Select(x => members.GetMemberById(x.id)).ToList()).ToList();
            }
        }

        public partial class MemberLoad_Formfinding
        {
            public enum load_type { force, stress, surface, sag, endprestress }

            public enum load_type_form_finding
            {
                ForceDensity,
                AverageForce,
                MaximalForce,
                MinimalForce,
                HorizontalForceComponent,
                ForceAtTheStart,
                ForceAtTheEnd,
                MinimumForceAtTheStart,
                MinimumForceAtTheEnd,
                EndPrestress,
            }

            public enum lenght_type { ResultingAbsolute, ResultingRelative, UndeformedAbsolute, UndeformedRelative }

            public enum sag_type { ResultingAbsolute, ResultingRelative, LowPointAbsolute, LowPointRelative }

            /// <summary>Direction of a form-finding load component (input element direction_type).</summary>
            [Serializable]
            public abstract class Direction
            {
                [Serializable] public sealed class General : Direction { }
                [Serializable] public sealed class Local : Direction { public VelkaData.direction direction { get; internal set; } }
                [Serializable] public sealed class Global : Direction { public VelkaData.direction direction { get; internal set; } }
                [Serializable] public sealed class Vector : Direction { public double[] vector { get; internal set; } }

                /// <summary>The input's direction; none given means general.</summary>
                public static Direction Create(form_finding_direction_type d)
                {
                    if (d == null || d.general != null)
                        return new General();
                    if (d.local != null)
                        return new Local { direction = ConvertDirection(d.local.direction) };
                    if (d.global_direction != null)
                        return new Global { direction = ConvertDirection(d.global_direction.direction) };
                    if (d.vector != null)
                        return new Vector { vector = new[] { d.vector.x, d.vector.y, d.vector.z } };
                    return new General();
                }
            }
        }

        [Serializable]
        public class MemberLoad_Formfinding_base
        {
            public double value { get; protected set; }
        }

        /// <summary>A force target (average, minimal, ... at the start/end of a chain).</summary>
        [Serializable]
        public class MemberLoad_formfinding_load : MemberLoad_Formfinding_base
        {
            public MemberLoad_Formfinding.Direction direction_type { get; private set; }
            public MemberLoad_Formfinding.load_type_form_finding force_type { get; private set; }
            public MemberLoad_Formfinding.load_type load_type { get; private set; }
            /// <summary>
            /// For the start/end force types: the free end node of the chain, one entry per
            /// member set of the load (the writer indexes it by the set's position). Empty otherwise.
            /// </summary>
            public List<int> node_ids { get; private set; } = new List<int>();

            public MemberLoad_formfinding_load(double value, form_finding_direction_type direction, MemberLoad_Formfinding.load_type_form_finding force_type, XML.load_type load_type, member_set_type[] member_set, ref VelkaData VD)
            {
                this.value = value;
                this.direction_type = MemberLoad_Formfinding.Direction.Create(direction);
                this.force_type = force_type;
                this.load_type = MemberLoad_Formfinding.ConvertMemberFormFindingType(load_type);
                if (member_set != null)
                    foreach (member_set_type set in member_set)
                        if (MemberLoad_Formfinding.TryFindNode(force_type, set, ref VD, out int node))
                            node_ids.Add(node);
            }
        }

        [Serializable]
        public class MemberLoad_formfinding_lenght : MemberLoad_Formfinding_base
        {
            public MemberLoad_Formfinding.lenght_type lenght_type { get; private set; }

            public MemberLoad_formfinding_lenght(double value, MemberLoad_Formfinding.lenght_type lenght_type)
            {
                this.value = value;
                this.lenght_type = lenght_type;
            }
        }

        [Serializable]
        public class MemberLoad_formfinding_sag : MemberLoad_Formfinding_base
        {
            public MemberLoad_Formfinding.Direction direction_type { get; private set; }
            public MemberLoad_Formfinding.sag_type sag_type { get; private set; }
            /// <summary>The low point of the low-point sag types; null for the others.</summary>
            public Node node { get; private set; }

            public MemberLoad_formfinding_sag(double value, form_finding_direction_type direction, MemberLoad_Formfinding.sag_type sag_type, Node node)
            {
                this.value = value;
                this.direction_type = MemberLoad_Formfinding.Direction.Create(direction);
                this.sag_type = sag_type;
                this.node = node;
            }
        }

        [Serializable]
        public class MemberLoad_formfinding_end_prestress : MemberLoad_Formfinding_base
        {
            public MemberLoad_Formfinding.load_type_form_finding force_type { get; private set; }
            public MemberLoad_Formfinding.load_type load_type { get; private set; }

            public MemberLoad_formfinding_end_prestress(double value, MemberLoad_Formfinding.load_type_form_finding force_type, XML.load_type load_type)
            {
                this.value = value;
                this.force_type = force_type;
                this.load_type = MemberLoad_Formfinding.ConvertMemberFormFindingType(load_type);
            }
        }
    }
}
