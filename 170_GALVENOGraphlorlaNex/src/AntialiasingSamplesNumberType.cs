/*
 * Each member's numeric value is its sample count, from 2 to 16.
 */
namespace GALVENO.GraphlorlaNex
{
	public enum AntialiasingSamplesNumberType
	{
		x2 = 2,
		x4 = 4,
		x8 = 8,
		x16 = 16
	}
}
