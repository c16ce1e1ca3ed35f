/*
 * Holds one shared, process-wide map from double keys to double values.
 */
using System.Collections.Generic;

namespace GALVENO.ControlLibraryWpf 
{
	public static class DependLengthCache
	{
		public static readonly Dictionary<double, double> DependantLengthCache = new Dictionary<double, double>();
	}
};
