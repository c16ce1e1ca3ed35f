namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Which of two candidates is taken by distance.
	/// </summary>
	public enum DistanceComparison
	{
		Closer,
		Farther,
	}
}
