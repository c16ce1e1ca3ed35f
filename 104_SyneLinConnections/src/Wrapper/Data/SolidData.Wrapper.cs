namespace SyneLin.Connections.Data
{
	/// <summary>
	/// The wrapper that last wrapped the solid's data (set by SolidParamWrp).
	/// </summary>
	public partial class SolidData
	{
		[Newtonsoft.Json.JsonIgnore]
		public ISolidParam SolidParam { get; set; }
	}
}
