/*
 * Immutable value key pairing a contact element id with three list ids (base plate, mortar,
 * solid). Equality compares all four ids, and IEquatable plus the matching operators let it serve
 * as a dictionary or set key without boxing.
 */
using System;

namespace AnalysisModel
{
    public readonly struct ContactElementInfo(int contactElementId, int basePlateListId, int mortarListId, int solidListId) : IEquatable<ContactElementInfo>
    {
        public int ContactElementId { get; } = contactElementId;
        public int BasePlateListId { get; } = basePlateListId;
        public int MortarListId { get; } = mortarListId;
        public int SolidListId { get; } = solidListId;

        public bool Equals(ContactElementInfo other)
        {
            return ContactElementId == other.ContactElementId &&
                   BasePlateListId == other.BasePlateListId &&
                   MortarListId == other.MortarListId &&
                   SolidListId == other.SolidListId;
        }

        public override bool Equals(object obj)
        {
            if (obj is ContactElementInfo other)
            {
                return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Only the three list ids are hashed. This stays consistent with Equals, since equal
            // values always share those ids, but values that differ only in ContactElementId share
            // a hash and still compare unequal.
            return HashCode.Combine(BasePlateListId, MortarListId, SolidListId);
        }

        public static bool operator ==(ContactElementInfo left, ContactElementInfo right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ContactElementInfo left, ContactElementInfo right)
        {
            return !left.Equals(right);
        }
    }
}
