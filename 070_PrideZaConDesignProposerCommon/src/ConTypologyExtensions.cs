using System.Linq;

namespace PrideZa.ConDesignProposer.Common
{
	public static class ConTypologyExtensions
	{
		/// <summary>
		/// The typology code extended with the cross-section types of the members, in the order of
		/// GetOrderedMembers (bearing member first), each after a '|' (the connection point keeps
		/// it as its CssMembersTypes; the connection store as TypologyCodeExtended). A member
		/// without cross-section data adds an empty type.
		/// </summary>
		public static string GetExtendedTypologyCode(this ConTypology typology)
		{
			return typology.TypologyCode + string.Concat(typology.GetOrderedMembers().Select(m => "|" + m?.CssMetaData?.Type));
		}
	}
}
