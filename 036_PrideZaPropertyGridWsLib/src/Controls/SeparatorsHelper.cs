/*
 * Supplies the fixed separator characters used to split and join number groups: a semicolon or the
 * letter G in either case between groups, and a space between values.
 */
namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class SeparatorsHelper
	{
		public static readonly char[] InvariantGroupsSeparators = new char[3] { ';', 'G', 'g' };

		public static readonly char[] InvariantValuesSeparators = new char[1] { ' ' };

		public static char[] GetGroupsSeparators()
		{
			return InvariantGroupsSeparators;
		}

		public static void GetSeparators(out char[] groupsSeparators, out char[] valuesSeparators)
		{
			groupsSeparators = InvariantGroupsSeparators;
			valuesSeparators = InvariantValuesSeparators;
		}

		public static char[] GetValuesSeparators()
		{
			return InvariantValuesSeparators;
		}
	}
}
