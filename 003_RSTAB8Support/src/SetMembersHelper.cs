using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RSTAB8Support
{
    /// <summary>
    /// Treats the given members as one chain in list order, each starting where the previous one
    /// ends. Positions are measured from the chain start: absolute in length units, or relative as
    /// a fraction of the whole length.
    /// </summary>
    internal class SetMembersHelper
    {
        private IStructuralModel structuralModel;
        private IList<IMember1D> members;
        private IDictionary<IMember1D, double> memberLengths;
        private IDictionary<IMember1D, double> memberBegins;
        private IDictionary<IMember1D, bool> memberReverses;
        private double totalLength;

        public SetMembersHelper(IList<int> memberIDs, IStructuralModel structuralModel)
        {
            this.structuralModel = structuralModel;
            IContainer<IMember1D> container = structuralModel.ContainerStorage.GetContainer<IMember1D>();
            this.members = new List<IMember1D>();
            this.memberLengths = new Dictionary<IMember1D, double>();
            this.memberBegins = new Dictionary<IMember1D, double>();
            this.memberReverses = new Dictionary<IMember1D, bool>();
            this.totalLength = 0.0;
            IMember1D member1d1 = null;
            IPoint3D ipoint3D = null;
            foreach (int memberID in memberIDs)
            {
                IMember1D key2 = null;
                // A missing ID leaves key2 null, and the next line then throws. An ID given twice
                // throws on the dictionary Add below.
                container.GetElements().TryGetValue(memberID, out key2);
                this.members.Add(key2);
                double num1 = GeomOperation.GetLength(key2.Geometry);
                this.memberLengths.Add(key2, num1);
                // Each member starts at the summed length of the members before it. For lengths 2,
                // 3 and 5 the starts are 0, 2 and 5, and totalLength ends at 10.
                this.memberBegins.Add(key2, this.totalLength);
                // ipoint3D is the free end of the chain so far. When the next member's end point
                // touches it, that member runs against the chain direction.
                if (ipoint3D != null)
                {
                    // Points are compared with ==, so chaining depends on connected members
                    // sharing the same point instance or on an overloaded operator.
                    if (ipoint3D == key2.Geometry[key2.Geometry.Count - 1].EndPoint)
                    {
                        this.memberReverses.Add(key2, true);
                        ipoint3D = key2.Geometry[0].StartPoint;
                    }
                    else
                    {
                        this.memberReverses.Add(key2, false);
                        ipoint3D = key2.Geometry[key2.Geometry.Count - 1].EndPoint;
                    }
                }
                else if (member1d1 != null)
                {
                    // The first member has no neighbour before it, so its direction is settled
                    // only when the second member arrives, and both flags are added together. With
                    // one member, memberReverses stays empty and ReverseMember returns false.
                    if (member1d1.Geometry[0].StartPoint != key2.Geometry[0].StartPoint)
                    {
                        IPoint3D endPoint = key2.Geometry[key2.Geometry.Count - 1].EndPoint;
                        if (member1d1.Geometry[0].StartPoint == endPoint)
                        {
                            this.memberReverses.Add(member1d1, true);
                            this.memberReverses.Add(key2, true);
                            ipoint3D = key2.Geometry[0].StartPoint;
                        }
                        else if (member1d1.Geometry[member1d1.Geometry.Count - 1].EndPoint == key2.Geometry[0].StartPoint)
                        {
                            this.memberReverses.Add(member1d1, false);
                            this.memberReverses.Add(key2, false);
                            ipoint3D = key2.Geometry[key2.Geometry.Count - 1].EndPoint;
                        }
                        else
                        {
                            // Here neither start touches and the first member's end does not meet
                            // the second's start, so the two are taken as joined end to end.
                            this.memberReverses.Add(member1d1, false);
                            this.memberReverses.Add(key2, true);
                            ipoint3D = key2.Geometry[0].StartPoint;
                        }
                    }
                    else
                    {
                        this.memberReverses.Add(member1d1, true);
                        this.memberReverses.Add(key2, false);
                        ipoint3D = key2.Geometry[key2.Geometry.Count - 1].EndPoint;
                    }
                }
                member1d1 = key2;
                this.totalLength += num1;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the member holding the position and the offset inside it, scaled to the member
        /// length when relative. Returns null outside 0..totalLength, with a tolerance of 0.0001.
        /// </summary>
        public MemberPosition GemMemberPositions(
          double position,
          [MarshalAs(UnmanagedType.U1)] bool relative,
          [MarshalAs(UnmanagedType.U1)] bool first)
        {
            double num1 = position;
            if (relative)
                num1 = this.totalLength * position;
            for (int index = 0; index < this.members.Count; ++index)
            {
                IMember1D member = this.members[index];
                double num2 = this.memberBegins[member];
                double memberLength = this.memberLengths[member];
                // At a joint between members, first=true places the point on the earlier member,
                // because only index 0 accepts its exact start. first=false places it on the later
                // member, because only the last member accepts its exact end.
                bool isAfterBegin = index != 0 && first ? num1.IsGreater(num2, 0.0001) : num1.IsGreaterOrEqual(num2, 0.0001);
                if (isAfterBegin)
                {
                    bool isBeforeEnd = index != this.members.Count - 1 && !first ? num1.IsLesser(memberLength + num2, 0.0001) : num1.IsLesserOrEqual(memberLength + num2, 0.0001);
                    if (isBeforeEnd)
                    {
                        double position1 = num1 - num2;
                        if (relative)
                            position1 /= memberLength;
                        return new MemberPosition(member, position1);
                    }
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Splits begin..end into one pair per member covered. Each pair holds the begin and end
        /// MemberPosition with their distances from the range start.
        /// </summary>
        public IList<Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>> GemMembersPositions(
          double begin,
          double end,
          [MarshalAs(UnmanagedType.U1)] bool relative)
        {
            IList<Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>> valueTupleList = new List<Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>>();
            // The range start takes the later member at a joint and the range end takes the
            // earlier one, so a range that stops on a joint adds no zero-length piece.
            MemberPosition begin1 = this.GemMemberPositions(begin, relative, false);
            if (begin1 == null)
                return valueTupleList;
            // If end lies past the chain, end1 is null, and every member from begin1 onward is
            // emitted up to its full length.
            MemberPosition end1 = this.GemMemberPositions(end, relative, true);
            double num1;
            double num2;
            if (relative)
            {
                num1 = this.totalLength * begin;
                num2 = this.totalLength * end;
            }
            else
            {
                num1 = begin;
                num2 = end;
            }
            // The distances here are always absolute, even when relative is true. Range 2..7 on
            // lengths 2, 3, 5 gives (0..3) on the second member and (3..5) on the third.
            double num3 = num2 - num1;
            bool flag = false;
            for (int index = 0; index < this.members.Count; ++index)
            {
                IMember1D member = this.members[index];
                if (!flag)
                {
                    if (begin1.Member != member)
                        continue;
                    flag = true;
                }
                if (end1 != null && end1.Member == member)
                {
                    if (begin1.Member == member)
                    {
                        Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(begin1, 0.0);
                        Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(end1, num3);
                        valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                    }
                    else
                    {
                        // Negative when the range starts before the chain. Otherwise it is the
                        // distance from the range start to this member's start.
                        double num4 = this.memberBegins[member] - num1;
                        Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, 0.0), num4);
                        Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(end1, num3);
                        valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                    }
                    break;
                }
                if (begin1.Member == member)
                {
                    double num4 = this.memberBegins[member] - num1 + this.memberLengths[member];
                    Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(begin1, 0.0);
                    // The end position follows the caller's mode: 1.0 for relative, or the full
                    // member length for absolute.
                    double position = relative ? 1.0 : this.memberLengths[member];
                    Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, position), num4);
                    valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                }
                else
                {
                    double num5 = this.memberBegins[member] - num1;
                    Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, 0.0), num5);
                    double num6 = num5 + this.memberLengths[member];
                    double position = relative ? 1.0 : this.memberLengths[member];
                    Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, position), num6);
                    valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                }
            }
            GC.KeepAlive(this);
            return valueTupleList;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReverseMember(IMember1D member)
        {
            bool flag;
            if (this.memberReverses.TryGetValue(member, out flag))
            {
                GC.KeepAlive(this);
                return flag;
            }
            return false;
        }

        public double MemberLength(IMember1D member)
        {
            double num;
            if (this.memberLengths.TryGetValue(member, out num))
            {
                GC.KeepAlive(this);
                return num;
            }
            return 0.0;
        }

        public double TotalLength()
        {
            return this.totalLength;
        }
    }
}
