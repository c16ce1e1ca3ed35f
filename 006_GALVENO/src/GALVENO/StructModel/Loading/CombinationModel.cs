/*
 * Provides a total ordering key for coefficient records and a structural equality comparer for
 * combination descriptions. MapCoeff.CompareTo compares fields in priority order: Type,
 * DescriptionType, Q0 to Q4, D, then PhaseId. The first field that differs decides the order.
 * CombiDescriptionComparer relies on the precomputed HashCode both as the hash and as a fast
 * reject before the structural IsEqual check.
 */
using System;
using System.Collections.Generic;

namespace GALVENO.StructModel.Loading
{
    public class MapCoeff : IComparable<MapCoeff>
    {
        public MapCoeff() { Q0 = 0; Q1 = 0; Q2 = 0; Q3 = 0; Q4 = 0; PhaseId = 0; Type = 0; DescriptionType = 0; }

        public Int64 Type { get; set; }

        public Int32 PhaseId { get; set; }

        public Int32 DescriptionType { get; set; }

        public Int64 Q0 { get; set; }
        public Int64 Q1 { get; set; }
        public Int64 Q2 { get; set; }
        public Int64 Q3 { get; set; }
        public Int64 Q4 { get; set; }

        // description
        public string D { get; set; }

        // hash code
        public Int32 HashCode { get; set; }

        /// <summary>
        /// Each Test helper is reached only after a difference has been found, so it returns -1 or
        /// 1 and never 0. Two keys that differ only in PhaseId, for example 1 and 2, give -1.
        /// </summary>
        public int CompareTo(MapCoeff k2)
        {
            if (Type != k2.Type) return Test(Type, k2.Type);
            if (DescriptionType != k2.DescriptionType) return Test(DescriptionType, k2.DescriptionType);
            if (Q0 != k2.Q0) return Test(Q0, k2.Q0);
            if (Q1 != k2.Q1) return Test(Q1, k2.Q1);
            if (Q2 != k2.Q2) return Test(Q2, k2.Q2);
            if (Q3 != k2.Q3) return Test(Q3, k2.Q3);
            if (Q4 != k2.Q4) return Test(Q4, k2.Q4);
            // Differing descriptions are ordered by their stored HashCode, not by the text of D.
            if (D != k2.D) return Test(this, k2);
            if (PhaseId != k2.PhaseId) return Test(PhaseId, k2.PhaseId);

            return 0;
        }

        /// <summary>
        /// Returns -1 when x has the lower HashCode and 1 otherwise.
        /// </summary>
        private int Test(MapCoeff x, MapCoeff y)
        {
            if (x.HashCode < y.HashCode) return -1; else return 1;
        }
        private int Test(Int64 x, Int64 y)
        {
            if (x < y) return -1; else return 1;
        }
    }

    /// <summary>
    /// Compare two descriptions structurally, not just by pointer value.
    /// </summary>
    public class CombiDescriptionComparer : IEqualityComparer<CombiDescription>
    {
        #region IEqualityComparer Members

        /// <summary>
        /// HashCode must agree with IsEqual. If two structurally equal descriptions carry different
        /// HashCode values, this returns false before IsEqual runs.
        /// </summary>
        public bool Equals(CombiDescription x, CombiDescription y)
        {
            if (x.HashCode != y.HashCode) return false;
            return x.IsEqual(y);
        }

        public int GetHashCode(CombiDescription obj)
        {
            return obj.HashCode;
        }

        #endregion
    }
}
