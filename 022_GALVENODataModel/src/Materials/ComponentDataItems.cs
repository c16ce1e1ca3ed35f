namespace GALVENO.DataModel.Materials
{
	/// <summary>
	/// Which limit of the thermal conductivity of concrete is used (EN 1992-1-2, 3.3.3).
	/// </summary>
	public enum ThermalConductivityLimit
	{
		Upper,
		Lower
	}

	/// <summary>
	/// Thermal data of one component of a cross-section.
	/// </summary>
	public interface IComponentThermalDataItem
	{
		ThermalConductivityLimit ThermalConductivityLimit { get; set; }

		/// <summary>
		/// Moisture content of the concrete (part of its weight, 0 to 0.03).
		/// </summary>
		double MoistureContent { get; set; }
	}

	/// <summary>
	/// Thermal data of one component of a cross-section; the upper conductivity limit unless set.
	/// </summary>
	public class ComponentThermalDataItem : PersistentBase, IComponentThermalDataItem
	{
		public ThermalConductivityLimit ThermalConductivityLimit { get; set; }

		public double MoistureContent { get; set; }
	}

	/// <summary>
	/// Data for the creep coefficient of one component of a cross-section.
	/// </summary>
	public interface IComponentCreepCoefficientDataItem
	{
		/// <summary>
		/// Notional size h0 of the component (read when NotionalSizeInput is UserDefinedValue).
		/// </summary>
		double NotionalSize { get; set; }

		/// <summary>
		/// Whether the notional size is worked out from the section or given by the user.
		/// </summary>
		InputValueType NotionalSizeInput { get; set; }

		/// <summary>
		/// Whether the creep coefficient is calculated by the standard or given by the user.
		/// </summary>
		InputValueType CreepInput { get; set; }

		/// <summary>
		/// Relative humidity of the environment.
		/// </summary>
		double Humidity { get; set; }

		/// <summary>
		/// Creep coefficients given by the user: load duration t - t0 in days (X) against the
		/// coefficient (Y), by increasing duration.
		/// </summary>
		System.Collections.Generic.IList<System.Windows.Point> UserCreepCoeeficient { get; set; }
	}

	/// <summary>
	/// Where a value of the creep data comes from: the standard's formula or the user.
	/// </summary>
	public enum InputValueType
	{
		FromStandard,
		UserDefinedValue
	}
}
