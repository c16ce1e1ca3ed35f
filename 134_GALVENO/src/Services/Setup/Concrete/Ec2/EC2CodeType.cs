namespace GALVENO.Services.Setup.Concrete.Ec2
{
	/// <summary>
	/// Which further part of EN 1992 a project is checked by besides EN 1992-1-1.
	/// </summary>
	public enum EC2CodeType
	{
		None,
		EN1992_2,
		EN1992_3,
		EC2_2004_UK,
	}
}
