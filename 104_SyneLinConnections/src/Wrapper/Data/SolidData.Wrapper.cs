namespace SyneLin.Connections.Data
{
	/// <summary>
	/// The solid's placement values its wrapper reads and writes, and the wrapper that last wrapped
	/// the data (set by SolidParamWrp).
	/// </summary>
	public partial class SolidData
	{
		[Newtonsoft.Json.JsonIgnore]
		public ISolidParam SolidParam { get; set; }

		public DefineBy DefineBy { get; set; }

		public PlacementDefinitionType PlacementDefinition { get; set; }

		public double DirVectX { get; set; }

		public double DirVectY { get; set; }

		public double DirVectZ { get; set; }

		public double InsertPointOnRefLine { get; set; }

		public double LCSYVectX { get; set; }

		public double LCSYVectY { get; set; }

		public double LCSYVectZ { get; set; }

		public double LCSZVectX { get; set; }

		public double LCSZVectY { get; set; }

		public double LCSZVectZ { get; set; }
	}
}
