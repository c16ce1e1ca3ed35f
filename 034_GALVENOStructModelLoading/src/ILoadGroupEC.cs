namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Load group of the European codes: with the combination factors psi0, psi1 and psi2 of
	/// EN 1990 for the variable actions of the group.
	/// </summary>
	public interface ILoadGroupEC : ILoadGroup
	{
		double Psi0 { get; set; }
		double Psi1 { get; set; }
		double Psi2 { get; set; }
	}
}
