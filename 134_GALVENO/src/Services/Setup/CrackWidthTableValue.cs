/*
 * One crack-width table entry, keyed by row, member type, combination type, check type and
 * prestress protection level. Properties are set only through the constructor, and
 * CopyWithNewTypeOfCombi derives variants. The class also serves as its own IEqualityComparer for
 * use with hashing collections.
 */
using System.Collections.Generic;

using GALVENO.Analysis;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.MemberData.Concrete.Ec2;

namespace GALVENO.Services.Setup
{
	public class CrackWidthTableValue : IEqualityComparer<CrackWidthTableValue>
	{
		 /// <summary>
		 /// Leaves every property at its default. Such an instance is still usable as a comparer
		 /// object.
		 /// </summary>
		 public CrackWidthTableValue(){}
		 
		/// <summary>
		/// The protection level defaults to PL1 when it is not given.
		/// </summary>
		public CrackWidthTableValue(CrackWidthTableRow crackWidthTableRow, TableEc2_7_1N_AND_7_101N memberType, CombinationType combinationType, TypeSLSCrackWidthCheck crackWidthDecission, double value, PrestressProtectionLevelEc2 prestressProtectionLevelEc2 = PrestressProtectionLevelEc2.PL1)	{
			PrestressProtectionLevelEc2 = prestressProtectionLevelEc2;
			CrackWidthTableRow          = crackWidthTableRow;
			MemberType                  = memberType;
            CombinationType             = combinationType;
			CrackWidthDecission         = crackWidthDecission;
            Value                       = value;
        }        

        public CombinationType CombinationType { get; private set; }

        public TypeSLSCrackWidthCheck CrackWidthDecission { get; private set; }

        public double Value { get; private set; }

        public CrackWidthTableRow CrackWidthTableRow { get; private set; }

        public TableEc2_7_1N_AND_7_101N MemberType { get; private set; }

        public PrestressProtectionLevelEc2 PrestressProtectionLevelEc2 { get; private set; }

        /// <summary>
        /// Returns a new instance with the same data and only the combination type replaced. The
        /// original is not changed.
        /// </summary>
        public CrackWidthTableValue CopyWithNewTypeOfCombi(CombinationType combinationType)
		{
			return new CrackWidthTableValue(CrackWidthTableRow, MemberType, combinationType, CrackWidthDecission, Value, PrestressProtectionLevelEc2);
		}

		#region IEqualityComparer<CrackWidthTableValue> Members

		/// <summary>
		/// porovnava se value, crackWidthDecission a memberType
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool Equals(CrackWidthTableValue x, CrackWidthTableValue y)
		{
			// x and y are read directly, so neither may be null. CrackWidthTableRow is not part of
			// equality.
			if (x.CombinationType != y.CombinationType)
				return false;

			if (x.CrackWidthDecission != y.CrackWidthDecission)
				return false;

			if (x.MemberType != y.MemberType)
				return false;

            if (x.PrestressProtectionLevelEc2 != y.PrestressProtectionLevelEc2)
                return false;

            // Each value must be no greater than the other within 1E-5, so two values match only
            // when both checks pass.
            if (!x.Value.IsLesserOrEqual(y.Value, 1E-5) || !y.Value.IsLesserOrEqual(x.Value, 1E-5))
				return false;

			return true;
		}

		public int GetHashCode(CrackWidthTableValue obj)
		{
			// Combines the same fields that Equals compares. Value is scaled by 1000 before it is
			// hashed.
			return obj.CombinationType.GetHashCode() ^ obj.CrackWidthDecission.GetHashCode() ^ (obj.Value * 1000).GetHashCode() ^ obj.MemberType.GetHashCode() ^ obj.PrestressProtectionLevelEc2.GetHashCode();
		}

		#endregion
	}
}
