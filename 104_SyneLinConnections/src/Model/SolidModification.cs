namespace SyneLin.Connections.Model
{
	/// <summary>
	/// One modification of a member's solid (a cut, an opening ...), kept in the order the
	/// operations made them.
	/// </summary>
	public class SolidModification
	{
	}
}
