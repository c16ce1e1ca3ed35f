/*
 * Selects where forces are given: a position, a node, bolts or a selected member face.
 */
namespace SyneLin.Connections.Data
{
	public enum ForcesIn
	{
		Position,
		Node,
		Bolts,
		SelectedMemberFace
	}

}
