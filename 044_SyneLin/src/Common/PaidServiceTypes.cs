/*
 * Fixed integer identifiers for paid services, numbered 1 to 4.
 */
namespace SyneLin.Common
{
	public static class PaidServiceTypes
	{
		public const int IdeaConcrete = 1;
		public const int IdeaSteel = 2;
		public const int IdeaCss = 3;
		public const int IdeaBracket = 4;
	}
}
