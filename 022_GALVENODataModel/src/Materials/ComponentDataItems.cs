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
		/// Notional size h0 of the component.
		/// </summary>
		double NotionalSize { get; set; }

		/// <summary>
		/// Relative humidity of the environment.
		/// </summary>
		double Humidity { get; set; }

		/// <summary>
		/// Creep coefficient given by the user.
		/// </summary>
		double UserCreepCoeeficient { get; set; }
	}
}
