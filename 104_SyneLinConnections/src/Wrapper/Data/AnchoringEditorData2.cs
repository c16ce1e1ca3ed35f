namespace SyneLin.Connections.Data
{
	/// <summary>
	/// The editing made by hand to a connector (anchor, bolt) grid, kept with its anchoring or
	/// fastening data.
	/// </summary>
	public class AnchoringEditorData2
	{
	}
}
