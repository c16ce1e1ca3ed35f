namespace GALVENO.ProjectData
{
	/// <summary>
	/// Sign convention of internal forces a project is set to (ConversionMatrix loads the factors).
	/// </summary>
	public enum IntForceConvention
	{
		Idea,
		RFEMAxisZup,
		RFEMAxisZdown,
	}

	/// <summary>
	/// Sign factors of the internal force components and the convention they were set for.
	/// </summary>
	public interface IInternalForceTranform
	{
		IntForceConvention ConventionOnIntForces { get; set; }
		double Nx { get; set; }
		double Vy { get; set; }
		double Vz { get; set; }
		double Mx { get; set; }
		double My { get; set; }
		double Mz { get; set; }

		/// <summary>
		/// Sets the convention and loads its factors.
		/// </summary>
		void SetConvention(IntForceConvention convention);
	}
}
