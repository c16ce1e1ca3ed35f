namespace AnalysisModel
{
    /// <summary>
    /// A scalar spring between a component of a node and the ground or a component of another
    /// node (Spring).
    /// </summary>
    public interface ISpring : IAnalysisElemBase
    {
        /// <summary>
        /// Gets or sets the id of the first node.
        /// </summary>
        int Node0 { get; set; }

        /// <summary>
        /// Gets or sets the id of the second node (0: the spring goes to the ground).
        /// </summary>
        int Node1 { get; set; }

        int Component0 { get; set; }

        int Component1 { get; set; }

        double Stiffness { get; set; }
    }
}
