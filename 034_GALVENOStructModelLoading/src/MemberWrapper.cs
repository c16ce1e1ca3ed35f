/*
 * Locates positions along a chain of 1D members and fits a parabola through given values.
 * MembersWrapper treats its members, in order, as one line whose length is the sum of the member
 * geometry lengths. A position on that line, absolute or relative to the total, is mapped to a
 * member and then to an element inside it, and lengths are cached on first use. ParabolaHelper
 * builds a curve that starts at valBeg, has its vertex value valMid and passes through valEnd at
 * the end, and it caches the vertex position.
 */
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Loading
{
[SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
	internal class ParabolaHelper
	{

		double beg;
		double end;
		double mid;
		double valBeg;
		double valMid;
		double valEnd;

		public ParabolaHelper(double beg, double end, double valBeg, double valMid, double valEnd)
		{
			this.beg = beg;
			this.end = end;
			this.valBeg = valBeg;
			this.valEnd = valEnd;
			this.valMid = valMid;
			// NaN marks the vertex position as not yet computed; the Mid getter computes it on
			// first read and keeps it.
			mid = double.NaN;

		}

		public double Mid { get { CalculateMid(); return mid; } }

		public double GetValue(double pos)
		{

			try
			{
				double x = this.end - this.beg;

				double A = 0;
				double B = 0;
				double C = 0;

				// The curve is A·n² + B·n + valBeg with n measured from beg, and B = -2AC puts the
				// vertex at n = C with value valMid. Example: beg 0, end 10, valBeg 0, valMid 5,
				// valEnd 0 gives C 5, A -0.2, B 2, and GetValue(5) = 5.
				C = this.Mid - this.beg;
				A = (-this.valMid + this.valBeg) / (C * C);
				B = -2 * A * C;

				double n = pos - beg;

				double ret = A * n * n + B * n + this.valBeg;
				// A NaN or infinite result is reported as 0; this happens, for example, when the
				// vertex lies at beg so C is zero.
				if (double.IsNaN(ret))
					return 0;
				if (double.IsInfinity(ret))
					return 0;

				return ret;
			}
			catch (Exception)
			{
				//w realu moze sie zdarzyc dzielenie przez zero -> raczej ustawie wszystko na 0
				return 0;
			}

		}

		private void CalculateMid()
		{
			if (!double.IsNaN(mid))
				return;
			mid = 0;
			double x = end - beg;
			double L = x;
			try
			{

				double A = 0;
				double B = 0;
				double C = 0;

				double r = 0;
				double r1 = 0;
				double r2 = 0;

				// Equal end values put the vertex at mid-span.
				if (Extension.IsEqual(valBeg, valEnd))
				{
					A = 0;
					B = 0;
					C = 0;
					r1 = L / 2;
					r2 = L / 2;
				}
				else
				{
					// Requiring the curve to reach valEnd at n = L gives a quadratic in the vertex
					// offset r: -(valEnd-valBeg)/L·r² - 2(valBeg-valMid)·r + L(valBeg-valMid) = 0.
					// Example: L 10, valBeg 0, valMid 4, valEnd 3 gives roots 6.67 and 20.
					A = -(valEnd - valBeg) / (L);
					B = -2 * (valBeg - valMid);
					C = (L * (valBeg - valMid));
					r1 = (-B + Math.Sqrt(B * B - 4 * A * C)) / (2 * A);
					r2 = (-B - Math.Sqrt(B * B - 4 * A * C)) / (2 * A);

				}

				// If valMid is above both ends or below both, the vertex lies inside the span, so
				// the root in (0, L] is taken (6.67 in the example). Otherwise the vertex falls
				// outside the span and the other root is used.
				if ((valEnd > valMid && valBeg > valMid) || (valEnd < valMid && valBeg < valMid))
				{
					if (r1 > 0 && r1 <= L)
					{
						r = r1;
					}
					else
					{
						r = r2;
					}
				}
				else
				{
					if (r1 > 0 && r1 <= L)
						r = r2;
					else
						r = r1;
				}

				mid = r;
				if (double.IsNaN(mid))
					mid = 0;
				if (double.IsInfinity(mid))
					mid = 0;

			}
			catch (Exception)
			{
				mid = 0;
			}

			// Shift the offset back to an absolute position; a failed computation leaves the
			// vertex at beg.
			mid += beg;
		}
	}

	internal class MembersWrapper
	{
		/// <summary>
		/// Copied to a list at construction so repeated enumeration sees the same order the cached
		/// lengths were built from.
		/// </summary>
		IEnumerable<IMember1D> members;
		double? length;
		/// <summary>
		/// The total length and the per-member lengths are computed on first use and never
		/// refreshed.
		/// </summary>
		IDictionary<IMember1D, double> memberLengths;

		internal MembersWrapper(IEnumerable<IMember1D> members)
		{
			this.members = members.ToList();
		}

		public double Length
		{
			get
			{
				if (!length.HasValue)
					length = this.CalculateLength();
				return length.Value;
			}
		}

		public IEnumerable<IMember1D> Members
		{
			get { return members; }
		}

		/// <summary>
		/// A relative position is first scaled by the total length. Members are walked while their
		/// start positions are accumulated, and firstMember decides where a position exactly on a
		/// joint goes. With lengths 4 and 6, position 4 gives the first member at offset 4
		/// (relative 1) when true, and the second member at offset 0 when false. Returns null with
		/// zero outputs when nothing matches.
		/// </summary>
		public IMember1D GetMember1D(double position, bool relative, bool firstMember, out double relPosMember, out double absPosMember, double tolerance = 1E-10)
		{
			double pos = position;
			if (relative)
				pos *= Length;

			IMember1D result = null;
			relPosMember = 0;
			absPosMember = 0;
			double posBegin = 0;


			foreach (IMember1D member in members)
			{
				double mLength = GeomOperation.GetLength(member.Geometry);

				if ((firstMember && pos.IsGreaterOrEqual(posBegin, tolerance) && pos.IsLesserOrEqual(posBegin + mLength, tolerance)) ||
					(!firstMember && pos.IsGreaterOrEqual(posBegin, tolerance) && pos.IsLesser(posBegin + mLength, tolerance)))
				{
					result = member;
					absPosMember = pos - posBegin;
					pos = Math.Max(absPosMember, 0);
					// The tolerance can accept a position slightly past the member end, so the
					// offset is capped at the member length.
					absPosMember = Math.Min(absPosMember, mLength);
					relPosMember = absPosMember / mLength;

					break;
				}

				posBegin += mLength;
			}

			return result;
		}

		/// <summary>
		/// Members are compared by reference; the result is null for the first member or for a
		/// member that is not in the chain.
		/// </summary>
		public IMember1D MemberBefore(IMember1D member)
		{
			IMember1D result = null;

			foreach (IMember1D curMember in members)
			{
				if (curMember == member)
				{
					return result;	// if the member is the first member, result is null
				}
				result = curMember;
			}

			return null;
		}

		/// <summary>
		/// Returns null for the last member or for a member that is not in the chain.
		/// </summary>
		public IMember1D MemberAfter(IMember1D member)
		{
			bool isBefore = false;

			foreach (IMember1D curMember in members)
			{
				if (isBefore)
				{
					return curMember;
				}
				else if (curMember == member)
				{
					isBefore = true;
				}
			}

			return null;
		}

		/// <summary>
		/// position is an absolute offset inside member. The result is the member start plus that
		/// offset, divided by the total length, or -1 when member is not in the chain.
		/// </summary>
		public double GetRelativePosition(IMember1D member, double position)
		{
			double sumLength = 0;
			CalculateMemberLengths();

			foreach (IMember1D curMember in members)
			{
				if (member == curMember)
				{
					sumLength += position;
					return (sumLength / Length);
				}

				sumLength += memberLengths[curMember];
			}

			return -1;
		}

		public double Member1DLength(IMember1D member)
		{
			if (members.Contains(member))
			{
				this.CalculateMemberLengths();
				return memberLengths[member];
			}

			return double.NaN;
		}

		/// <summary>
		/// Returns where member starts along the chain, or NaN when it is absent.
		/// </summary>
		public double PositionOfMember1D(IMember1D member)
		{
			if (members.Contains(member))
			{
				this.CalculateMemberLengths();
				double sumLength = 0;

				foreach (IMember1D curMember in members)
				{
					if (curMember == member)
						break;
					sumLength += memberLengths[curMember];
				}
				return sumLength;
			}

			return double.NaN;
		}

		/// <summary>
		/// Uses the same joint rule as GetMember1D, applied to the member's elements. A relative
		/// position is scaled by this member's length rather than by the chain length.
		/// </summary>
		public IElement1D GetElementOnMember1D(IMember1D member, double position, bool relative, bool firstMember,
			out double relPosElement, out double absPosElement, double tolerance = 1E-10)
		{
			double pos = position;
			if (relative)
				pos *= this.Member1DLength(member);

			IElement1D result = null;
			relPosElement = 0;
			absPosElement = 0;
			double posBegin = 0;

			foreach (IElement1D element in member.Elements1D)
			{
				double ELength = GeomOperation.GetLength(element.LineSegment);

				if ((firstMember && pos.IsGreaterOrEqual(posBegin, tolerance) && pos.IsLesserOrEqual(posBegin + ELength, tolerance)) ||
					(!firstMember && pos.IsGreaterOrEqual(posBegin, tolerance) && pos.IsLesser(posBegin + ELength, tolerance)))
				{
					result = element;
					absPosElement = pos - posBegin;
					pos = Math.Max(absPosElement, 0);
					absPosElement = Math.Min(absPosElement, ELength);
					relPosElement = absPosElement / ELength;
					break;
				}

				posBegin += ELength;
			}

			return result;
		}

		public bool Contains(IMember1D member)
		{
			return members.Contains(member);
		}

		double CalculateLength()
		{
			CalculateMemberLengths();
			return memberLengths.Values.Sum();
		}

		void CalculateMemberLengths()
		{
			if (memberLengths == null)
			{
				// Dictionary.Add throws if the same member appears twice in the chain.
				memberLengths = new Dictionary<IMember1D, double>();
				foreach (IMember1D member in members)
				{
					memberLengths.Add(member, GeomOperation.GetLength(member.Geometry));
				}
			}
		}
	}
}
