namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How a cut is made: by the cutting part's surface or as a mitre.
	/// </summary>
	public enum CutMethod
	{
		Surface,
		Mitre,
	}
}
