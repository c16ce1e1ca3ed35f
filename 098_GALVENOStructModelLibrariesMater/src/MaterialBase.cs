using System.Xml.Serialization;
using GALVENO.DataModel;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Base of all materials of the library: the constants every material has, its position in the
	/// code's list and how its thermal properties are given (constant, by the code, by the user).
	/// The kinds below (concrete, steel ...) add their own values; a code's material fills its
	/// defaults in <see cref="SetDefaultPropertiesFromCode"/>.
	/// </summary>
	public abstract partial class MaterialBase : ElementBase, IMaterial
	{
		private double e;
		private double g;
		private double poisson;
		private double unitMass;
		private double specificHeat;
		private double thermalExpansion;
		private double thermalConductivity;
		private int orderInCode = -1;

		/// <summary>
		/// Young's modulus.
		/// </summary>
		public virtual double E
		{
			get { return e; }
			set { e = value; }
		}

		/// <summary>
		/// Shear modulus.
		/// </summary>
		public virtual double G
		{
			get { return g; }
			set { g = value; }
		}

		public virtual double Poisson
		{
			get { return poisson; }
			set { poisson = value; }
		}

		/// <summary>
		/// Density [kg/m3].
		/// </summary>
		public virtual double UnitMass
		{
			get { return unitMass; }
			set { unitMass = value; }
		}

		/// <summary>
		/// Specific heat [J/kg.K].
		/// </summary>
		public virtual double SpecificHeat
		{
			get { return specificHeat; }
			set { specificHeat = value; }
		}

		/// <summary>
		/// Coefficient of thermal expansion [1/K].
		/// </summary>
		public virtual double ThermalExpansion
		{
			get { return thermalExpansion; }
			set { thermalExpansion = value; }
		}

		/// <summary>
		/// Thermal conductivity [W/m.K].
		/// </summary>
		public virtual double ThermalConductivity
		{
			get { return thermalConductivity; }
			set { thermalConductivity = value; }
		}

		/// <summary>
		/// Position in the code's list of materials; -1 for a material that is in no list.
		/// </summary>
		public int OrderInCode
		{
			get { return orderInCode; }
			set { orderInCode = value; }
		}

		public bool IsDefaultMaterial { get; set; }

		public ThermalExpansionState StateOfThermalExpansion { get; set; }

		public ThermalConductivityState StateOfThermalConductivity { get; set; }

		public ThermalSpecificHeatState StateOfThermalSpecificHeat { get; set; }

		public ThermalStressStrainState StateOfThermalStressStrain { get; set; }

		public ThermalStrainState StateOfThermalStrain { get; set; }

		/// <summary>
		/// Thermal expansion against temperature given by the user (state User).
		/// </summary>
		[XmlIgnore]
		public IPolygon2D UserThermalExpansionCurvature { get; set; }

		/// <summary>
		/// Thermal conductivity against temperature given by the user (state User).
		/// </summary>
		[XmlIgnore]
		public IPolygon2D UserThermalConductivityCurvature { get; set; }

		/// <summary>
		/// Specific heat against temperature given by the user (state User).
		/// </summary>
		[XmlIgnore]
		public IPolygon2D UserThermalSpecificHeatCurvature { get; set; }

		/// <summary>
		/// Thermal strain against temperature given by the user (state User).
		/// </summary>
		[XmlIgnore]
		public IPolygon2D UserThermalStrainCurvature { get; set; }

		/// <summary>
		/// Sets the position in the code's list and takes over the code's values of that position.
		/// </summary>
		public void SetOrderInCode(int orderInCode)
		{
			OrderInCode = orderInCode;
			SetDefaultPropertiesFromCode(orderInCode);
		}

		/// <summary>
		/// Fills the values the code gives for the material at <paramref name="position"/> in its list.
		/// </summary>
		protected abstract void SetDefaultPropertiesFromCode(int position);

		/// <summary>
		/// Specific heat against temperature: the user's curve in state User, else none.
		/// </summary>
		public virtual IPolygon2D GetThermalSpecificHeatCurvature()
		{
			return StateOfThermalSpecificHeat == ThermalSpecificHeatState.User ? UserThermalSpecificHeatCurvature : null;
		}

		/// <summary>
		/// Thermal conductivity against temperature: the user's curve in state User, else none.
		/// </summary>
		public virtual IPolygon2D GetThermalConductivityCurvature()
		{
			return StateOfThermalConductivity == ThermalConductivityState.User ? UserThermalConductivityCurvature : null;
		}

		/// <summary>
		/// Thermal expansion against temperature: the user's curve in state User, else none (the
		/// constant <see cref="ThermalExpansion"/> applies).
		/// </summary>
		public virtual IPolygon2D GetThermalExpansionCurvature()
		{
			return StateOfThermalExpansion == ThermalExpansionState.User ? UserThermalExpansionCurvature : null;
		}

		/// <summary>
		/// Thermal strain against temperature: the user's curve in state User, else none.
		/// </summary>
		public virtual IPolygon2D GetThermalStrainCurvature()
		{
			return StateOfThermalStrain == ThermalStrainState.User ? UserThermalStrainCurvature : null;
		}
	}
}
