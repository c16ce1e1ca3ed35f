/*
 * Groups weld results by load case with load case names, and maps IDs to welds and welds to
 * lengths.
 */
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
	public class WeldLoadData
	{
		public IDictionary<int, WeldResultValues> WeldResultValuesLoadCases { get; set; }
		public IDictionary<int, string> LoadCases { get; set; }
		public bool IsHorizontalTying { get; set; }
	}

	public class WeldStructData
	{
		public IDictionary<int, IOpenWeld> ConnectionWelds { get; set; }
		/// <summary>
		/// Keyed by the weld object itself, so lookups depend on IOpenWeld equality.
		/// </summary>
		public IDictionary<IOpenWeld, double> WeldLengths { get; set; }
	}
}
