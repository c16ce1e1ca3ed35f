using System.Collections.Generic;

namespace GALVENO.Results
{
	/// <summary>
	/// Results of the thermal analysis of a structure: the temperatures of the cross-sections of its
	/// members in each thermal load case.
	/// </summary>
	public interface IThermalResults
	{
		/// <summary>
		/// False until the thermal analysis has filled the results.
		/// </summary>
		bool Initialized { get; }

		/// <summary>
		/// The thermal load cases by their id.
		/// </summary>
		IDictionary<int, IThermalLoadCase> LoadCases { get; }
	}

	/// <summary>
	/// The cross-section temperatures of one thermal load case.
	/// </summary>
	public interface IThermalLoadCase
	{
		IEnumerable<IThermalCrossSectionTemperature> CrossSectionTemperatures { get; }

		/// <summary>
		/// The parts of the given 1D element, each with the cross-section temperature that holds
		/// over it.
		/// </summary>
		IEnumerable<IThermalCrossSectionTemperatureMember> GetAllCrossSectionTemperatureMember(int elementId);
	}

	/// <summary>
	/// The temperatures of the points of a cross-section in time.
	/// </summary>
	public interface IThermalCrossSectionTemperature
	{
		IList<IThermalCrossSectionPointTemperature> PointTemperatures { get; }
	}

	/// <summary>
	/// The temperatures of one point of a cross-section, one for each time step.
	/// </summary>
	public interface IThermalCrossSectionPointTemperature
	{
		IList<double> Temperatures { get; }
	}

	/// <summary>
	/// A cross-section temperature over a part of a 1D element, from Begin to End (the element's
	/// positions).
	/// </summary>
	public interface IThermalCrossSectionTemperatureMember
	{
		double Begin { get; }

		double End { get; }

		IThermalCrossSectionTemperature CrossSectionTemperature { get; }
	}
}
