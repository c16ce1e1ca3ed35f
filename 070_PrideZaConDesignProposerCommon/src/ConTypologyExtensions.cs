using System.Linq;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Extension methods for <see cref="ConTypology"/>
    /// </summary>
    public static class ConTypologyExtensions
    {
        /// <summary>
        /// The typology code extended by the cross-section types of its members (the connection
        /// point keeps it as its CssMembersTypes): one bracket per member, bearing member first, in
        /// the order of GetOrderedMembers, e.g. "1C[I][I]". The callers count the members by
        /// the closing brackets and tell apart connections of one typology by it.
        /// </summary>
        public static string GetExtendedTypologyCode(this ConTypology typology)
        {
            return typology.TypologyCode + string.Concat(typology.GetOrderedMembers().Select(member => "[" + member.CssMetaData?.Type + "]"));
        }
    }
}
