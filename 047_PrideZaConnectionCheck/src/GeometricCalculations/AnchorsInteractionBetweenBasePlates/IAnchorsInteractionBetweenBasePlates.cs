namespace PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;

using SyneLin.Connections.Model;

/// <summary>
/// Tells whether an anchor lies close to anchors under another base plate on the same concrete block.
/// </summary>
public interface IAnchorsInteractionBetweenBasePlates
{
	bool IsAnchorInteractingInTension(IConnector connector);

	bool IsAnchorInteractingInShear(IConnector connector);
}
