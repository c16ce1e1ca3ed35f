namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A grid of pins.
    /// </summary>
    public interface IOpenPinGrid : IOpenConnectorGrid
    {
        /// <summary>
        /// The pins are to be replaceable (EN 1993-1-8 3.13.2: checked also for the stresses of
        /// the serviceability state).
        /// </summary>
        bool IsReplaceablePin { get; }
    }
}
