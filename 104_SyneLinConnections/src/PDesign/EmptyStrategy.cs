using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Connections;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.PDesign
{
	/// <summary>
	/// Strategy for operations that have no pre-design.
	/// </summary>
	public class EmptyStrategy : PDStrategyBase
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmptyStrategy()
			: base()
		{
		}

		/// <summary>
		/// Always returns null, the same result the other strategies give on failure.
		/// </summary>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			// do nothing in this strategy
			return null;
		}

	}

}
