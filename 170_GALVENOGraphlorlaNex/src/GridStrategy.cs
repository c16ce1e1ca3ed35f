/*
 * Grid drawing strategies; GridLine is the only member.
 */
namespace GALVENO.GraphlorlaNex
{
	public enum GridStrategy
	{
		GridLine
	}
}
