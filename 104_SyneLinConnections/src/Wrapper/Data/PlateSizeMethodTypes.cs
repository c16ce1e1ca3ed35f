namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How the size of a plate is set.
	/// </summary>
	public enum PlateSizeMethodTypes
	{
		Rectangle,
		Circle,
		ToProfile,
		ToProfileSymmetrical,
		TopOfSteel,
	}
}
