using CI.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.SIA
{
	/// <summary>
	/// The three creep charts (fiRH against humidity and fck) of the notional sizes h0 = 100, 300
	/// and 600 mm, read once and kept for repeated lookups.
	/// </summary>
	public class GraphsFiRH
	{
		public GraphsFiRH()
		{
			Graph_fiRH_h0_100 = GraphsSIA.GetGraphFigure2FiRH_h0_100();
			Graph_fiRH_h0_300 = GraphsSIA.GetGraphFigure2FiRH_h0_300();
			Graph_fiRH_h0_600 = GraphsSIA.GetGraphFigure2FiRH_h0_600();
		}

		public Graph Graph_fiRH_h0_100 { get; }

		public Graph Graph_fiRH_h0_300 { get; }

		public Graph Graph_fiRH_h0_600 { get; }
	}

	/// <summary>
	/// Where a notional size h0 lies against the sizes 100, 300 and 600 mm of the creep and
	/// shrinkage charts.
	/// </summary>
	public enum FiGraphSegments
	{
		NotSet,
		Lesser_h0_100,
		Equal_h0_100,
		Between_h0_100_300,
		Equal_h0_300,
		Between_h0_300_600,
		Equal_h0_600,
		Bigger_h0_600
	}
}
