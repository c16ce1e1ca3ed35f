namespace GALVENO.PresentationStrategy
{
    using GALVENO.GraphlorlaNex;

    /// <summary>
    /// Draw strategy, which draws nothing.
    /// </summary>
    internal class Zero : IDrawStrategy
    {
        /// <summary>
        /// Builds the draw element.
        /// </summary>
        /// <param name="strategyData">The data.</param>
        /// <returns>Drawn element.</returns>
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            // A fresh empty entity is returned each call, so the result can be disposed or filled
            // by the caller without affecting other uses.
            return new DrawEntity();
        }
    }
}
