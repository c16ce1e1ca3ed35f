namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// Interface of result data used in serialization of calculation results for shear force transfer per EOTA Technical Report 029 - Design of Bonded Anchors - for anchorages of certain geometry
	/// </summary>
	public interface IBasePlateShearCheckResData
	{ /// <summary>
	  /// Shear force
	  /// </summary>
		double V { get; set; }

		/// <summary>
		/// Shear resistance resistance [kN]
		/// </summary>
		double Vr { get; set; }

		/// <summary>
		/// Bearing in concrete or grout resistance
		/// </summary>
		double Pbr { get; set; }

		/// <summary>
		/// Concrete cone failure capacity
		/// </summary>
		double Vcb { get; set; }

		/// <summary>
		/// If false -> Shear ledge can be added,
		/// if true -> Tensile shear blockouts in concrete can be add.
		/// </summary>
		bool ShearIronApplied { get; set; }

		/// <summary>
		/// Unity ckeck for shear
		/// </summary>
		double UnityCheck { get; set; }

		/// <summary>
		/// Friction coefficient between steel and concrete
		/// </summary>
		double FrictionCoefficient { get; set; }

		/// <summary>
		/// Allowable Strength Design - true
		/// Load and Resistance Factor Design - false
		/// </summary>
		bool Asd { get; set; }
	}
}
