/*
 * Describes a reinforcing steel material with yield and ultimate stresses and strains, a ductility
 * class and a diagram type. The constructor fills steel defaults, deriving the yield strain from
 * E. Clone adds the stress, strain and ductility values on top of the base copy.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using CI.Mathematics;
using GALVENO.Common.UnitConverters;

namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Reinforcing steel AUS.
	/// </summary>
	public class MatReinforcementAUS :  MaterialReinforcement, IMatReinforcementAUS
	{		
		#region Constructors

		public MatReinforcementAUS() 
		{
			SetMatReinfDefValuesAUS();
		}

		#endregion

		#region MatReinforcementAUS Interface
		
		#region Properties
		[Unit(UnitConverterType.Stress)]
		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double Fsy { get; set; }

		[Unit(UnitConverterType.Stress)]
		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double Fsu { get; set; }

		[Unit(UnitConverterType.Strain)]
		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double EpsilonSy { get; set; }

		[Unit(UnitConverterType.Strain)]
		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double EpsilonSu { get; set; }

		public DuctilityClassTypeAUS DuctilityClass { get; set; }

		public ReinfDiagramType DiagramType { get; set; } 

		#endregion

		#region Methods

		/// <summary>
		/// Clone the material.
		/// </summary>
		public override object Clone()
		{
			// The base clone supplies the common material values; the values set below are copied
			// on top of it.
			MatReinforcementAUS mat = base.Clone() as MatReinforcementAUS;

			mat.Fsy = this.Fsy;
			mat.Fsu = this.Fsu;			
			mat.EpsilonSy = this.EpsilonSy;
			mat.EpsilonSu = this.EpsilonSu;

			mat.DuctilityClass = DuctilityClass;

			return mat;
		}

		#endregion

		#endregion

		#region LibraryItem

		/// <summary>
		/// Leaves every property unchanged for any position.
		/// </summary>
		protected override void SetDefaultPropertiesFromCode(int position)
		{
		}

		#endregion

		#region Functions

		/// <summary>
		/// Set values of default material.
		/// </summary>
		void SetMatReinfDefValuesAUS()
		{
			UnitMass = 7850;
			E = Conversions.GPaToSystem(199.938); //D7.0
			Poisson = 0.3;
			G = Conversions.GPaToSystem(76.8892); //D7.0
			ThermalExpansion = 1.0E-5; //D7.0
			SpecificHeat = 0.6;
			ThermalConductivity = 45; //W/(m.K)

			Fsy = 500E+06;
			Fsu = 540E+06;
			// E must be assigned before this line. With E at 199.938 GPa held in pascals, 500E6 /
			// 199.938E9 ≈ 0.0025.
			EpsilonSy = Fsy / E;
			EpsilonSu = 5E-2;

			DuctilityClass = DuctilityClassTypeAUS.L;
		}

		#endregion
	}
}
