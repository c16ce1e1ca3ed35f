/*
 * Stores weld results per load case. Each entry holds element stresses and equivalent stress and
 * strain criteria, in named dictionary types keyed by int.
 */
using SyneLin.Connections.Model;
using CI.Maths;
using GALVENO.Units;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace PrideZa.ConnectionBasicTypes
{
	public class WeldStressValuesElement
	{
		public double SigmaPerpendicular { get; set; }
		public double Taux { get; set; }
		public double Tauy { get; set; }
		public double ElementArea { get; set; }
	}

	/// <summary>
	/// A named type only; the int key is not defined here.
	/// </summary>
	public class WeldStressValuesElements: Dictionary<int, WeldStressValuesElement>
	{
	}

	public class WeldCriteriaValuesElement
	{
		public double EquivalentStress { get; set; }
		public double EquivalentStrain { get; set; }
	}

	public class WeldCriteriaValuesElements : Dictionary<int, WeldCriteriaValuesElement>
	{
	}

	public class WeldResultValues
	{
		/// <summary>
		/// Both maps stay null until assigned.
		/// </summary>
		public IDictionary<int, WeldStressValuesElements> WeldStresses { get; set; }
		public IDictionary<int, WeldCriteriaValuesElements> WeldCriteria { get; set; }
	}
}
