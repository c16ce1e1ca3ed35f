namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Load group by the SIA code, with its three combination coefficients.
	/// </summary>
	public interface ILoadGroupSIA : ILoadGroup
	{
		double Psi0 { get; set; }
		double Psi1 { get; set; }
		double Psi2 { get; set; }
	}
}
