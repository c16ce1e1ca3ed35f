using SyneLin.Connections.Data;

namespace SyneLin.Connections.PDesign
{
    /// <summary>
    /// Base of the pre-design strategies: each designs the items of its operation for the input
    /// and returns the command data that create them.
    /// </summary>
    public abstract class PDStrategyBase : IPDStrategy
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PDStrategyBase"/> class.
        /// </summary>
        protected PDStrategyBase()
        {
        }

        /// <inheritdoc />
        public abstract IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType);
    }
}
