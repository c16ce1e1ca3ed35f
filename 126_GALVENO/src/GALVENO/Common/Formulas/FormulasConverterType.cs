/*
 * Enumerates quantity kinds, such as force, stress, length and time, plus None.
 */
namespace GALVENO.Common.Formulas
{
	public enum FormulasConverterType
	{
		None,
		Force,
		Moment,
		CheckValue,
		Stress,
		Length,
		Area,
		SectionModulus,
		Inertia,
		Angle,
		Constant,
		Strain,
		Time,
		CrackWidth,
		ReinfRatio
	}
}
