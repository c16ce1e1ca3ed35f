namespace GALVENO.StructModel.Libraries.Material.GFRP
{
	/// <summary>
	/// Concrete of members reinforced with glass fibre reinforced polymer bars (values as EN 1992-1-1).
	/// </summary>
	public interface IMatConcreteGFRP : IMatConcrete
	{
		bool CalculateDependentValues { get; set; }

		double Fck { get; set; }

		double Ecm { get; set; }

		double Epsc1 { get; set; }

		double Epsc2 { get; set; }

		double Epsc3 { get; set; }

		double Epscu1 { get; set; }

		double Epscu2 { get; set; }

		double Epscu3 { get; set; }

		double Fctm { get; set; }

		double Fctk_0_05 { get; set; }

		double Fctk_0_95 { get; set; }

		/// <summary>
		/// Exponent n of the parabola-rectangle diagram.
		/// </summary>
		double NFactor { get; set; }

		double Fcm { get; set; }

		double StoneDiameter { get; set; }

		ConcCementClass CementClass { get; set; }

		ConcAggregateType AggregateType { get; set; }

		ConcDiagramType DiagramType { get; set; }

		bool SilicaFume { get; set; }

		bool PlainConcreteDiagram { get; set; }

		/// <summary>
		/// Characteristic compressive strength at the age (days).
		/// </summary>
		double Fck_t(double age);

		/// <summary>
		/// Mean tensile strength at the age (days).
		/// </summary>
		double Fctm_t(double age);

		/// <summary>
		/// Mean modulus of elasticity at the age (days).
		/// </summary>
		double Ecm_t(double age);

		/// <summary>
		/// Design compressive strength alphaCC * fck(t) / gammaC at the age (days).
		/// </summary>
		double Fcd_t(double alphaCC, double gammaC, double age);
	}

	/// <summary>
	/// Glass fibre reinforced polymer bars.
	/// </summary>
	public interface IMatReinforcementGFRP : IMatReinforcement
	{
		/// <summary>
		/// Characteristic tensile strength.
		/// </summary>
		double Ffk { get; set; }

		/// <summary>
		/// Characteristic tensile strength before the reduction for the environment.
		/// </summary>
		double Ffk0 { get; set; }

		/// <summary>
		/// Ultimate strain for the ultimate limit states.
		/// </summary>
		double EpsufULS { get; set; }

		/// <summary>
		/// Design tensile strength for the ultimate limit states with the partial factor of the bars.
		/// </summary>
		double CalcFydULS(double gammaF);

		/// <summary>
		/// Design tensile strength for the serviceability limit states with the partial factor of the bars.
		/// </summary>
		double CalcFydSLS(double gammaF);
	}

	/// <summary>
	/// Cement class of concrete of members with GFRP bars (as EN 1992-1-1, 3.1.2).
	/// </summary>
	public enum ConcCementClassGFRP
	{
		S,
		N,
		R,

		CC_S = S,
		CC_N = N
	}

	/// <summary>
	/// Aggregate of concrete of members with GFRP bars.
	/// </summary>
	public enum ConcAggregateTypeGFRP
	{
		Quartzite,
		Limestone,
		Sandstone,
		Basalt
	}
}
