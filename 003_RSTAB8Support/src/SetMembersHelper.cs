/*
 * Treats an ordered list of 1D members as one continuous chain and maps distances along that chain
 * to positions on single members. The constructor looks up each ID in the model, records each
 * member's length and the running distance at which it begins, and uses shared end points to
 * decide whether each member runs against the chain direction. GemMemberPositions finds the member
 * that holds one chain position. GemMembersPositions calls it twice to cut a chain range into
 * per-member pieces. The length and orientation lookups answer only for members the constructor
 * stored.
 */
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
    internal class SetMembersHelper
    {
        private IStructuralModel structuralModel;
        private IList<IMember1D> members;
        private IDictionary<IMember1D, double> memberLengths;
        /// <summary>
        /// Distance along the chain at which each member begins, which is the sum of the lengths of
        /// all members before it. For lengths 2, 3 and 4 these are 0, 2 and 5.
        /// </summary>
        private IDictionary<IMember1D, double> memberBegins;
        /// <summary>
        /// True where a member's own start-to-end direction runs against the chain. The first
        /// member gets an entry only when a second member arrives, so a one-member chain has no
        /// entries.
        /// </summary>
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
            IMember1D previousMember = null;
            IPoint3D chainEnd = null;
            foreach (int memberID in memberIDs)
            {
                IMember1D member = null;
                // A missing ID leaves member null, and the next line then throws. An ID given twice
                // throws on the dictionary Add below.
                container.GetElements().TryGetValue(memberID, out member);
                this.members.Add(member);
                double length = GeomOperation.GetLength(member.Geometry);
                this.memberLengths.Add(member, length);
                this.memberBegins.Add(member, this.totalLength);
                // chainEnd is the free end of the chain so far. When the next member's end point
                // touches it, that member runs against the chain direction.
                if (chainEnd != null)
                {
                    if (chainEnd == member.Geometry[member.Geometry.Count - 1].EndPoint)
                    {
                        this.memberReverses.Add(member, true);
                        chainEnd = member.Geometry[0].StartPoint;
                    }
                    else
                    {
                        // Any other case counts as forward and moves the chain end to this
                        // member's end point, including a member that does not touch the chain end
                        // at all.
                        this.memberReverses.Add(member, false);
                        chainEnd = member.Geometry[member.Geometry.Count - 1].EndPoint;
                    }
                }
                else if (previousMember != null)
                {
                    // For the second member no direction is known yet, so both members are
                    // oriented by how their ends meet. Matching start points flip the first
                    // member. The first's start on the second's end flips both. The first's end on
                    // the second's start flips neither. Any other case, such as matching end
                    // points, flips only the second.
                    if (previousMember.Geometry[0].StartPoint != member.Geometry[0].StartPoint)
                    {
                        IPoint3D endPoint = member.Geometry[member.Geometry.Count - 1].EndPoint;
                        if (previousMember.Geometry[0].StartPoint == endPoint)
                        {
                            this.memberReverses.Add(previousMember, true);
                            this.memberReverses.Add(member, true);
                            chainEnd = member.Geometry[0].StartPoint;
                        }
                        else if (previousMember.Geometry[previousMember.Geometry.Count - 1].EndPoint == member.Geometry[0].StartPoint)
                        {
                            this.memberReverses.Add(previousMember, false);
                            this.memberReverses.Add(member, false);
                            chainEnd = member.Geometry[member.Geometry.Count - 1].EndPoint;
                        }
                        else
                        {
                            this.memberReverses.Add(previousMember, false);
                            this.memberReverses.Add(member, true);
                            chainEnd = member.Geometry[0].StartPoint;
                        }
                    }
                    else
                    {
                        this.memberReverses.Add(previousMember, true);
                        this.memberReverses.Add(member, false);
                        chainEnd = member.Geometry[member.Geometry.Count - 1].EndPoint;
                    }
                }
                previousMember = member;
                this.totalLength += length;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Finds the member holding a chain position and the position on that member. With relative
        /// set, position is a fraction of the total length and the result is a fraction of that
        /// member's length; otherwise both are lengths. Returns null when no member holds the
        /// position, as for an empty chain or a position before 0 or past the end.
        /// </summary>
        public MemberPosition GemMemberPositions(
          double position,
          [MarshalAs(UnmanagedType.U1)] bool relative,
          [MarshalAs(UnmanagedType.U1)] bool first)
        {
            double chainPosition = position;
            if (relative)
                chainPosition = this.totalLength * position;
            for (int index = 0; index < this.members.Count; ++index)
            {
                IMember1D member = this.members[index];
                double memberBegin = this.memberBegins[member];
                double memberLength = this.memberLengths[member];
                // At a joint, first decides ownership: with first true the start test is strict
                // after the first member, so the joint goes to the earlier member. With first
                // false the end test is strict before the last member, so the joint goes to the
                // later one. For lengths 2 and 3 and position 2, first true gives member 0 at 2,
                // and first false gives member 1 at 0.
                bool isAfterBegin = index != 0 && first ? chainPosition.IsGreater(memberBegin, 0.0001) : chainPosition.IsGreaterOrEqual(memberBegin, 0.0001);
                if (isAfterBegin)
                {
                    bool isBeforeEnd = index != this.members.Count - 1 && !first ? chainPosition.IsLesser(memberLength + memberBegin, 0.0001) : chainPosition.IsLesserOrEqual(memberLength + memberBegin, 0.0001);
                    if (isBeforeEnd)
                    {
                        // With lengths 2 and 3 and relative 0.6, chainPosition is 3. Member 1
                        // begins at 2, so localPosition is 1, which becomes 1/3.
                        double localPosition = chainPosition - memberBegin;
                        if (relative)
                            localPosition /= memberLength;
                        return new MemberPosition(member, localPosition);
                    }
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Cuts the chain range from begin to end into one piece per covered member, in chain
        /// order. Each piece pairs a start and an end MemberPosition, each with its distance from
        /// the range start. Distances are lengths even when relative is set, while member positions
        /// are then fractions. Begin uses first false and end uses first true, so a range starting
        /// or ending exactly at a joint gets no zero-length piece on the neighbouring member. Begin
        /// off the chain yields an empty list.
        /// </summary>
        public IList<Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>> GemMembersPositions(
          double begin,
          double end,
          [MarshalAs(UnmanagedType.U1)] bool relative)
        {
            IList<Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>> valueTupleList = new List<Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>>();
            MemberPosition beginPosition = this.GemMemberPositions(begin, relative, false);
            if (beginPosition == null)
                return valueTupleList;
            // If end lies past the chain, endPosition is null, and every member from beginPosition onward is
            // emitted up to its full length.
            MemberPosition endPosition = this.GemMemberPositions(end, relative, true);
            double rangeBegin;
            double rangeEnd;
            if (relative)
            {
                rangeBegin = this.totalLength * begin;
                rangeEnd = this.totalLength * end;
            }
            else
            {
                rangeBegin = begin;
                rangeEnd = end;
            }
            double rangeLength = rangeEnd - rangeBegin;
            bool inRange = false;
            // For lengths 2, 3 and 4 with absolute begin 1 and end 6, the pieces are member 0 from
            // 1 to 2 (distances 0 to 1), member 1 from 0 to 3 (1 to 4), and member 2 from 0 to 1
            // (4 to 5).
            for (int index = 0; index < this.members.Count; ++index)
            {
                IMember1D member = this.members[index];
                if (!inRange)
                {
                    if (beginPosition.Member != member)
                        continue;
                    inRange = true;
                }
                if (endPosition != null && endPosition.Member == member)
                {
                    // Begin and end fall on one member, so a single piece spans the whole range.
                    if (beginPosition.Member == member)
                    {
                        Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(beginPosition, 0.0);
                        Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(endPosition, rangeLength);
                        valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                    }
                    else
                    {
                        double startDistance = this.memberBegins[member] - rangeBegin;
                        Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, 0.0), startDistance);
                        Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(endPosition, rangeLength);
                        valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                    }
                    break;
                }
                // The first piece runs from the begin position to the end of its member.
                if (beginPosition.Member == member)
                {
                    double endDistance = this.memberBegins[member] - rangeBegin + this.memberLengths[member];
                    Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(beginPosition, 0.0);
                    // A member's end is 1.0 in relative terms and its full length otherwise.
                    double position = relative ? 1.0 : this.memberLengths[member];
                    Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, position), endDistance);
                    valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                }
                else
                {
                    double startDistance = this.memberBegins[member] - rangeBegin;
                    Tuple<MemberPosition, double> tuple1 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, 0.0), startDistance);
                    double endDistance = startDistance + this.memberLengths[member];
                    double position = relative ? 1.0 : this.memberLengths[member];
                    Tuple<MemberPosition, double> tuple2 = Tuple.Create<MemberPosition, double>(new MemberPosition(member, position), endDistance);
                    valueTupleList.Add(new Tuple<Tuple<MemberPosition, double>, Tuple<MemberPosition, double>>(tuple1, tuple2));
                }
            }
            GC.KeepAlive(this);
            return valueTupleList;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReverseMember(IMember1D member)
        {
            bool reversed;
            // Members not in the chain, and the sole member of a one-member chain, report false.
            if (this.memberReverses.TryGetValue(member, out reversed))
            {
                GC.KeepAlive(this);
                return reversed;
            }
            return false;
        }

        public double MemberLength(IMember1D member)
        {
            double length;
            // Members not passed to the constructor report 0.
            if (this.memberLengths.TryGetValue(member, out length))
            {
                GC.KeepAlive(this);
                return length;
            }
            return 0.0;
        }

        public double TotalLength()
        {
            // Sum of all member lengths, which is 0 for an empty ID list.
            return this.totalLength;
        }
    }
}
