using System.Collections.Generic;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Fire (temperature) load on the boundary of a member's cross-section: the gas temperature in
	/// time, the heat transfer coefficients and the edges of the section it acts on.
	/// </summary>
	public interface ITemperatureLoadOnLine
	{
		/// <summary>
		/// The exposed edges: the whole outline (XPositive) or the edges listed in DirectionEdges (Custom).
		/// </summary>
		TemperatureDirection Direction { get; }

		/// <summary>
		/// The exposed edges of each component of the cross-section when Direction is Custom.
		/// </summary>
		IEnumerable<ITemperatureLoadEdges> DirectionEdges { get; }

		/// <summary>
		/// The temperature curve: time (X) against temperature (Y), in time order.
		/// </summary>
		IEnumerable<System.Windows.Point> TemperatureCurve { get; }

		/// <summary>
		/// Coefficient of heat transfer by convection.
		/// </summary>
		double ConvectionCoefficient { get; }

		/// <summary>
		/// Coefficient of heat transfer by radiation.
		/// </summary>
		double RadiationCoefficient { get; }
	}

	/// <summary>
	/// The exposed edges (indexes of the outline segments) of one component of a cross-section.
	/// </summary>
	public interface ITemperatureLoadEdges
	{
		int ComponentIndex { get; }

		IList<int> EdgeIndexes { get; }
	}

	/// <summary>
	/// Which edges of a cross-section a temperature load acts on.
	/// </summary>
	public enum TemperatureDirection
	{
		XPositive,
		Custom
	}
}
