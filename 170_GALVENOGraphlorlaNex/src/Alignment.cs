/*
 * Three vertical placements: top, center and bottom.
 */
namespace GALVENO.GraphlorlaNex
{
	public enum Alignment
	{
		Top,
		Center,
		Bottom
	}
}
