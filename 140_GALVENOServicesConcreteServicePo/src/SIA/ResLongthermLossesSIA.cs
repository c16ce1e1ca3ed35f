using System;
using GALVENO.BasicTypes;
using GALVENO.Results.Checks;
using GALVENO.Analysis;
namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
	/// <summary>
	/// Class representing the results of the longterm losses calculation for codesSIA
	/// </summary>
	[Serializable]
	public class ResLongthermLossesSIA : ResLongthermLosses, IResLongthermLossesSIA
	{
		/// <summary>
		/// constructor of the class
		/// </summary>
		public ResLongthermLossesSIA(Guid calculatorId)
		{
			// The calculator ID ties these losses to the calculator that produced them; the
			// parameterless constructor below leaves it unset so deserialization can fill it.
			SetCalculator(calculatorId);
		}

        /// <summary>
        /// constructor of the class
        /// </summary>
        public ResLongthermLossesSIA() { }
    }
}
