/*
 * Gathers the inputs for a stiffness calculation in one settable object: zones, a non-conformity
 * builder, two time values, flags and per-load-case coefficients. Nothing is initialised here, so
 * lists and maps stay null until a caller sets them.
 */
using GALVENO.Services.NonConformity.Concrete;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.StructModel.Loading;
using System.Collections.Generic;

namespace SyneLin.Services.Concrete.ServiceOne
{
	public class InputParamStiffnesses : IInputParamStiffnesses
	{
		public IList<IConstantStiffnessZoneConcrete> Zones { get; set; }

		public INonConformityDeflectionBuilder NonConformityBuilder { get; set; }

		/// <summary>
		/// If stiffnesses should be computed as linear regardless of the reinforcement type.
		/// </summary>
		public bool LinearStiffnesses { get; set; }

		public double ShortTermStiffnessTime { get; set; }

		public double LastPermanentLoadTime { get; set; }

		public bool Staged { get; set; }

		/// <summary>
		/// Being a dictionary, it holds at most one coefficient per load case key.
		/// </summary>
		public IDictionary<ILoadCase, double> LoadCasesCoeff { get; set; }
	}
}
