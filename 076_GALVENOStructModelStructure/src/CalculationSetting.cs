/*
 * Holds a persistent buckling-analysis flag, which is off when newly constructed.
 */
using Perst;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Structure
{
	public class CalculationSetting : Persistent, ICalculationSetting
	{
		public bool BucklingAnalysis { get; set; }

		public CalculationSetting()
		{
			BucklingAnalysis = false;
		}
	}
}
