using GALVENO.DataModel;

namespace SyneLin
{
	/// <summary>
	/// The state of the application as the property grids read it: the open project and the
	/// containers of its model items.
	/// </summary>
	public interface IIdeaApplicationState
	{
		IIdeaProject Project { get; }

		IContainerStorage Storage { get; }
	}
}
