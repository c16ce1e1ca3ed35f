namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A stub (or a group of stubs) lying on a connected member: it stands for a beam of its own,
	/// falling back to its parent beam for what it does not set.
	/// </summary>
	public interface IBeamSegmentStub : IConnectedBeam
	{
		IConnectedBeam ParentBeam { get; }

		bool IsExplodedToPlates { get; set; }
	}
}
