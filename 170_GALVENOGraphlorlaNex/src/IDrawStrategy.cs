namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// A general interface for graphic model draw strategy.
	/// Use this interface to implement draw strategy. 
	/// </summary>
	public interface IDrawStrategy
	{
		/// <summary>
		/// Build graphic entities from data layer.
		/// </summary>
		/// <param name="strategy">Data layer element to build graphic entities from it</param>
		/// <returns>Built element.</returns>
		IDrawEntity BuildDrawElement(IDrawStrategyData strategy);
	}
}
