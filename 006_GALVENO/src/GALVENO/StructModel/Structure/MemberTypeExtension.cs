namespace GALVENO.StructModel.Structure
{
    using GALVENO.StructModel.Loading;

    /// <summary>
    /// Provides utility methods for determining and handling different types of structural members.
    /// </summary>
    /// <remarks>This class includes methods for mapping member types between one- and two-dimensional
    /// designs and for validating member types against expected categories. It is useful for structural analysis
    /// applications that require categorization and validation of members based on their types.</remarks>
    public static class MemberTypeHelper
    {
        /// <summary>
        /// Rib and Truss fold into Beam, and any unlisted value also falls back to Beam.
        /// </summary>
        public static MemberType GetMember1DType(Member1DType memberType)
        {
            switch (memberType)
            {
                case Member1DType.Beam:
                    return MemberType.Beam;
                case Member1DType.Rib:
                    return MemberType.Beam;
                case Member1DType.Truss:
                    return MemberType.Beam;
                case Member1DType.Column:
                    return MemberType.Column;
                case Member1DType.BeamSlab:
                    return MemberType.BeamSlab;
            }

            return MemberType.Beam;
        }

        /// <summary>
        /// Unlike GetMember1DType, an unlisted value gives false here, not Beam.
        /// </summary>
        public static bool CheckMemberType(Member1DType checkMemberType, MemberType memberDataType)
        {
            switch (checkMemberType)
            {
                case Member1DType.Beam:
                case Member1DType.Truss:
                case Member1DType.Rib:
                    return memberDataType == MemberType.Beam;
                case Member1DType.Column:
                    return memberDataType == MemberType.Column;
                case Member1DType.BeamSlab:
                    return memberDataType == MemberType.BeamSlab;
            }

            return false;
        }

        /// <summary>
        /// Any unlisted element type falls back to ShellAsPlate, the same result as Shell.
        /// </summary>
        public static TwoWaySlabType GetMember2DType(Element2DType elementType)
        {
            switch (elementType)
            {
                case Element2DType.Shell:
                    return TwoWaySlabType.ShellAsPlate;
                case Element2DType.Slab:
                    return TwoWaySlabType.Slab;
                case Element2DType.Wall:
                    return TwoWaySlabType.ShellAsWall;
            }

            return TwoWaySlabType.ShellAsPlate;
        }
    }

    public static class MemberTypeAttributeHelper
    {
        public static bool IsSubset(MemberType part, MemberType entire)
        {
            // Treats MemberType as bit flags: part is a subset if OR-ing it into entire changes
            // nothing. For example, 0b0010 is a subset of 0b0110, and 0 is a subset of anything.
            return (part | entire) == entire;
        }

        public static bool IsSubset(MemberType part, int entire)
        {
            return ((int)part | entire) == entire;
        }
    }
}
