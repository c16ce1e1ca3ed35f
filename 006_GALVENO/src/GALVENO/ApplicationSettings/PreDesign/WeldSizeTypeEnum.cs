namespace GALVENO.ApplicationSettings.PreDesign
{
	/// <summary>
	/// How the size of a fillet weld is given: by its leg or by its throat thickness; Default takes
	/// the design code's own (see WeldSizeTypeExtensions). Names set equal to another are other
	/// names callers use for the same choice.
	/// </summary>
	public enum WeldSizeType
	{
		Default = 0,
		Minimal = Default,
		LegSize = 1,
		EnfilletLeg = LegSize,
		OnLeg = LegSize,
		Size = LegSize,
		AWS_D_1_1__DEPTH = LegSize,
		ThroatThickness = 2,
		Throat = ThroatThickness,
		AWS_D_1_1__THROAT = ThroatThickness,
		LegAndTroatSize = 3,
		PointLoadResultant = 4,
	}
}
