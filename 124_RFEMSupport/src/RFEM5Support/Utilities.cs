namespace RFEM5Support
{
    using GALVENO;
    using GALVENO.DataModel;
    using GALVENO.StructModel;
    using GALVENO.StructModel.Structure;
    using GALVENO.Geometry3D;
    using CoordinateSystemType = Zennefen.RFEM5.CoordinateSystemType;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class represents special Rfem input.
    /// </summary>
	public class GlobalCoordSysCoeff
	{
        private double coeffY;
        private double coeffZ;
        private bool downwardZ;
        private bool downwardLocalZ;

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalCoordSysCoeff"/> class.
        /// </summary>
		public GlobalCoordSysCoeff()
		{
			this.coeffY = 1.0;
			this.coeffZ = 1.0;
			this.downwardZ = false;
			this.downwardLocalZ = false;
		}

        /// <summary>
        /// Enables downward Z axis.
        /// </summary>
		public void SetDownwardZ()
		{
			// Downward Z flips both Y and Z, which keeps the axes right-handed, since it amounts
			// to a half-turn about X.
			this.coeffY = -1.0;
			this.coeffZ = -1.0;
			this.downwardZ = true;
			this.downwardLocalZ = true;
		}

        /// <summary>
        /// Enables downward local Z axis.
        /// </summary>
		public void SetDownwardLocalZ()
		{
			// Only the flag is set; the coefficients stay at 1, so the Update methods leave values
			// unchanged.
			this.downwardLocalZ = true;
		}
		
        /// <summary>
        /// Checks if the Z axis is downward.
        /// </summary>
        /// <returns>A flag.</returns>
		public bool IsDownwardZ()
		{
			return this.downwardZ;
		}
		
        /// <summary>
        /// Checks if the local Z axis is downward.
        /// </summary>
        /// <returns>A flag.</returns>
		public bool IsDownwardLocalZ()
		{
			return this.downwardLocalZ;
		}

        /// <summary>
        /// Reverse local Z axis for given value.
        /// </summary>
        /// <param name="value">Value to reverse</param>
        /// <returns>Reversed value.</returns>
        public double UpdateValueZ(double value)
        {
            return this.coeffZ * value;
        }
        
        /// <summary>
        /// Reverse local Y axis for given value.
        /// </summary>
        /// <param name="value">Value to reverse</param>
        /// <returns>Reversed value.</returns>
        public double UpdateValueY(double value)
        {
            return this.coeffY * value;
        }

        /// <summary>
        /// Reverse local YZ axes for given value.
        /// </summary>
        /// <param name="point">Point to reverse</param>
		public void UpdateValue(Point3D point)
		{
			this.UpdateValue((IPoint3D)point);
		}
		
        /// <summary>
        /// Reverse local YZ axes for given value.
        /// </summary>
        /// <param name="point">Point to reverse</param>
		public void UpdateValue(IPoint3D point)
		{
			double y = point.Y;
			double z = point.Z;
            // multiply by coefficients
            point.Y = this.coeffY * y;
			point.Z = this.coeffZ * z;
            
		}

        /// <summary>
        /// Reverse given rotation.
        /// </summary>
        /// <param name="rotation">Rotation to reverse</param>
        /// <returns>Reversed rotation</returns>
        public double UpdateValueRotation(double rotation)
        {
            if (this.downwardZ)
            {
                // A half-turn matches the flip of Y and Z made by the coefficients. The result is
                // not normalised, so it may exceed 2π.
                rotation += Math.PI;
            }
            return rotation;
        }
	}

    /// <summary>
    /// Class represents position and impulse assosiated with force.
    /// </summary>
    public class ImpulsePosition
    {
        public double Position;
        public double Impulse;
        public ImpulsePosition(double position, double impulse)
        {
            Position = position;
            Impulse = impulse;
        }
    }

    /// <summary>
    /// Compares class ImpulsePosition.
    /// </summary>
    public class ImpulsePositionComparer : IEqualityComparer<ImpulsePosition>
    {
        /// <summary>
        /// Checks if both ImpulsePositions are equal.
        /// </summary>
        /// <param name="x">ImpulsePosition</param>
        /// <param name="y">ImpulsePosition</param>
        /// <returns>Status</returns>
        public bool Equals(ImpulsePosition x, ImpulsePosition y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null)) return false;
            // Tolerance of 0.001 on both fields. This equality is not transitive, so hashing-based
            // sets can keep near-duplicates that straddle a rounding step.
            return Math.Abs(x.Position - y.Position) < 0.001 && Math.Abs(x.Impulse - y.Impulse) < 0.001;
        }

        /// <summary>
        /// Computes hash code of ImpulsePosition.
        /// </summary>
        /// <param name="ip">ImpulsePosition</param>
        /// <returns>Hash code.</returns>
		public int GetHashCode(ImpulsePosition ip)
		{
			if (ReferenceEquals(ip, null)) return 0;
            // Rounding to thousandths matches the tolerance in Equals for most values. For
            // example, 1.2344 and 1.2346 compare equal yet round to 1234 and 1235, so their hashes
            // differ.
            int position = (int)Math.Round(ip.Position * 1000);
            return ((int)Math.Round(ip.Impulse * 1000)) ^ position;
		}
    }

    /// <summary>
    /// Class represents node and CsType.
    /// </summary>
	public class NodeCsType
	{
		public int Index;
		public CoordinateSystemType CsType;

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeCsType" /> class.
        /// </summary>
        /// <param name="index">Index of node.</param>
        /// <param name="csType">CsType of node.</param>
        public NodeCsType(int index, CoordinateSystemType csType)
		{
			this.Index = index;
			this.CsType = csType;
		}
	}

    /// <summary>
    /// Class represents Member1D and position on it.
    /// </summary>
	internal class MemberPosition
	{
        private IMember1D member;
        private double position;

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberPosition" /> class.
        /// </summary>
        /// <param name="member">Member.</param>
        /// <param name="position">Position.</param>
		public MemberPosition(IMember1D member, double position)
		{
			this.member = member;
			this.position = position;
		}

        /// <summary>
        /// Gets a member.
        /// </summary>
        /// <value>Member.</value>
		public IMember1D Member { get { return member; } }

        /// <summary>
        /// Gets a position.
        /// </summary>
        /// <value>Position.</value>
		public double Position { get { return position; } }
	}

    /// <summary>
    /// Class represents a helper for Set members.
    /// </summary>
	internal class SetMembersHelper
	{
		private IStructuralModel structuralModel;
		private System.Collections.Generic.IList<IMember1D> members;
		private System.Collections.Generic.IDictionary<IMember1D, double> memberLengths;
		private System.Collections.Generic.IDictionary<IMember1D, double> memberBegins;
		private System.Collections.Generic.IDictionary<IMember1D, bool> memberReverses;
		private double totalLength;
		private bool valid;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMembersHelper" /> class.
        /// </summary>
        /// <param name="memberIDs">IDs of a members.</param>
        /// <param name="structuralModel">IStructuralModel</param>
		public SetMembersHelper(System.Collections.Generic.IList<int> memberIDs, IStructuralModel structuralModel)
		{
			this.valid = true;
			this.structuralModel = structuralModel;
			IContainer<IMember1D> memberContainer = structuralModel.ContainerStorage.GetContainer<IMember1D>();
			this.members = new System.Collections.Generic.List<IMember1D>();
			this.memberLengths = new Dictionary<IMember1D, double>();
			this.memberBegins = new Dictionary<IMember1D, double>();
			this.memberReverses = new Dictionary<IMember1D, bool>();
			this.totalLength = 0.0;
			IMember1D prevMember = null;
			IPoint3D prevPoint = null;
			foreach (int memberId in memberIDs)
			{
				IMember1D member = null;
				if (!memberContainer.GetElements().TryGetValue(memberId, out member))
				{
					// An unknown id stops the scan; the helper keeps only the members before it
					// and reports itself invalid.
					valid = false;
					break;
				}
				members.Add(member);
                // length
                double length = GeomOperation.GetLength(member.Geometry);
                memberLengths.Add(member, length);
                // position
                memberBegins.Add(member, totalLength);
                if (prevPoint != null)
                {
                    // determination if member is reversed
                    if (prevPoint == member.Geometry[member.Geometry.Count - 1].EndPoint)
                    {
                        memberReverses.Add(member, true);
                        prevPoint = member.Geometry[0].StartPoint;
                    }
                    else
                    {
                        memberReverses.Add(member, false);
                        prevPoint = member.Geometry[member.Geometry.Count - 1].EndPoint;
                    }
                }
                else if (prevMember != null)
                {
                    // first and second member
                    // reverse detection
                    if (prevMember.Geometry[0].StartPoint == member.Geometry[0].StartPoint)
                    {
                        memberReverses.Add(prevMember, true);
                        memberReverses.Add(member, false);
                        prevPoint = member.Geometry[member.Geometry.Count - 1].EndPoint;
                    }
                    else if (prevMember.Geometry[0].StartPoint == member.Geometry[member.Geometry.Count - 1].EndPoint)
                    {
                        memberReverses.Add(prevMember, true);
                        memberReverses.Add(member, true);
                        prevPoint = member.Geometry[0].StartPoint;
                    }
                    // determination if member is reversed
                    else if (prevMember.Geometry[prevMember.Geometry.Count - 1].EndPoint == member.Geometry[0].StartPoint)
                    {
                        memberReverses.Add(prevMember, false);
                        memberReverses.Add(member, false);
                        prevPoint = member.Geometry[member.Geometry.Count - 1].EndPoint;
                    }
                    else
                    {
                        memberReverses.Add(prevMember, false);
                        memberReverses.Add(member, true);
                        prevPoint = member.Geometry[0].StartPoint;
                    }
                }
                prevMember = member;
                totalLength += length;
            }
        }

        /// <summary>
        /// Gets member positions.
        /// </summary>
        /// <param name="position">Position will be get.</param>
        /// <param name="relative">Flag if is relative.</param>
        /// <param name="first">Flag if member is first.</param>
        /// <returns>Member position.</returns>
		public MemberPosition GemMemberPositions(double position, bool relative, bool first)
		{
			double locPosition = position;
			if (relative)
			{
				// A relative position is a fraction of the whole chain. For example, 0.5 on a
				// total of 5 gives 2.5.
				locPosition = totalLength * position;
			}
			for (int i = 0; i < members.Count; i++)
			{
				IMember1D member = members[i];
				double itemBegin = memberBegins[member];
				double itemLength = memberLengths[member];
                bool afterBegin;
                // With first set, a position exactly on a joint belongs to the earlier member,
                // because later members exclude their begin. Without it, the later member takes
                // the joint, because non-last members exclude their end. The 0.0001 tolerance
                // decides what counts as on the joint.
                if (i != 0 && first)
                {
                    afterBegin = locPosition.IsGreater(itemBegin, 0.0001);
                }
                else
                {
                    afterBegin = locPosition.IsGreaterOrEqual(itemBegin, 0.0001);
                }
                if (afterBegin)
				{
                    bool beforeEnd;
                    if ((i != members.Count - 1) && !first)
                    {
                        beforeEnd = locPosition.IsLesser(itemLength + itemBegin, 0.0001);
                    }
                    else
                    {
                        beforeEnd = locPosition.IsLesserOrEqual(itemLength + itemBegin, 0.0001);
                    }
					if (beforeEnd)
					{
						double memPos = default(double);
						if (relative)
						{
							// The result keeps the caller's mode: a fraction of this member's own
							// length when relative, otherwise a distance from its begin. For
							// example, 2.5 on a member beginning at 2 with length 3 gives 0.5/3.
							memPos = (locPosition - itemBegin) / itemLength;
						}
						else
						{
							memPos = locPosition - itemBegin;
						}
						return new MemberPosition(member, memPos);
					}
				}
			}
			// Null when the position falls outside the chain or the chain is empty.
			return null;
		}

		/// <summary>
		/// Splits a range along the chain into one segment per member. Each side pairs a member
		/// position with its distance from the range start. An empty list means the begin falls
		/// outside the chain.
		/// </summary>
		public System.Collections.Generic.IList<System.Tuple<System.Tuple<MemberPosition, double>, System.Tuple<MemberPosition, double>>> GemMembersPositions(double begin, double end, bool relative)
		{
			System.Collections.Generic.IList<System.Tuple<System.Tuple<MemberPosition, double>, System.Tuple<MemberPosition, double>>> toReturn = new System.Collections.Generic.List<System.Tuple<System.Tuple<MemberPosition, double>, System.Tuple<MemberPosition, double>>>();
            MemberPosition beginPos = GemMemberPositions(begin, relative, false);
			if (beginPos == null)
			{
				return toReturn;
			}
			// With first set, an end lying on a joint resolves to the earlier member, so no
			// zero-length segment is made on the next member.
			MemberPosition endPos = GemMemberPositions(end, relative, true);
			double locBeginPos;
			double length;
			if (relative)
			{
				locBeginPos = totalLength * begin;
				length = totalLength * end - locBeginPos;
			}
			else
			{
				locBeginPos = begin;
				length = (end - begin);
			}
			bool startAdding = false;
			bool endFound = false;
			for (int i = 0; i < members.Count; i++)
			{
				IMember1D member = members[i];
				if (!startAdding)
				{
					if (beginPos.Member != member)
					{
						continue;
					}
					else
					{
						startAdding = true;
					}
				}
				// The member holding the end is left to the block after the loop, which cuts it at
				// the end position rather than at the member's end.
				if ((endPos != null) && (endPos.Member == member))
				{
					endFound = true;
					break;
				}
                if (beginPos.Member == member)
                {
                    // Distance from the range start to the end of the begin member. For example, a
                    // begin at 2.5 on a member spanning 2 to 5 gives 2.5.
                    double memEnd = memberBegins[member] - locBeginPos;
                    memEnd += memberLengths[member];
                    toReturn.Add(Tuple.Create(Tuple.Create(beginPos, 0.0), Tuple.Create(new MemberPosition(member, relative ? 1.0 : memberLengths[member]), memEnd)));
                }
                else
				{
					double memBegin = memberBegins[member] - locBeginPos;
					Tuple<MemberPosition, double> locBeginPos1 = Tuple.Create(new MemberPosition(member, 0.0), memBegin);
					double memEnd = memberLengths[member] + memBegin;
					Tuple<MemberPosition, double> locEndPos = Tuple.Create(new MemberPosition(member, relative ? 1.0 : memberLengths[member]), memEnd);
					toReturn.Add(Tuple.Create(locBeginPos1, locEndPos));
				}
            }
			// If the end was not found inside the chain, the segments run only to the end of the
			// last member.
			if (endFound)
			{
				// A range inside one member yields a single segment from the begin position to the
				// end position, spanning the full range length.
				if (beginPos.Member == endPos.Member)
				{
					Tuple<MemberPosition, double> locBeginPos1 = Tuple.Create(beginPos, 0.0);
					Tuple<MemberPosition, double> locEndPos = Tuple.Create(endPos, length);
					toReturn.Add(Tuple.Create(locBeginPos1, locEndPos));
				}
				else
				{
					double memBegin = memberBegins[endPos.Member] - locBeginPos;
					Tuple<MemberPosition, double> locBeginPos1 = Tuple.Create(new MemberPosition(endPos.Member, 0.0), memBegin);
					Tuple<MemberPosition, double> locEndPos = Tuple.Create(endPos, length);
					toReturn.Add(Tuple.Create(locBeginPos1, locEndPos));
				}
			}
			return toReturn;
		}

		public bool ReverseMember(IMember1D member)
		{
			bool result = false;
			// Members outside the chain, and a lone member with no neighbour, count as not
			// reversed.
			if (memberReverses.TryGetValue(member, out result))
			{
				return result;
			}
			return false;
		}

		public double MemberLength(IMember1D member)
		{
			double result = 0.0;
			// Members outside the chain report length zero.
			if (memberLengths.TryGetValue(member, out result))
			{
				return result;
			}
			return 0.0;
		}

		public double TotalLength()
		{
			return totalLength;
		}

		public bool IsValid()
		{
			return valid;
		}
	}
}
