/*
 * Three positions a check section can take: center, left or right.
 */
namespace GALVENO.Common.CheckMember
{
	public enum CheckSectionPositionType
	{
		Center,
		Left,
		Right
	}
}
