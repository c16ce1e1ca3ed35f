namespace AnalysisModel
{
    using System.Globalization;

    /// <summary>
    /// A scalar spring with its stiffness given in the element (CELAS2 card): a component of the
    /// first node against the ground, or against a component of the second node.
    /// </summary>
    public class Spring : AnalysisElemBase, ISpring
    {
        public Spring()
        {
        }

        /// <summary>
        /// A copy of the spring's id, nodes, components and stiffness.
        /// </summary>
        public Spring(Spring src)
        {
            ID = src.ID;
            Node0 = src.Node0;
            Node1 = src.Node1;
            Component0 = src.Component0;
            Component1 = src.Component1;
            Stiffness = src.Stiffness;
        }

        /// <inheritdoc />
        public int ID { get; set; }

        /// <inheritdoc />
        public int Node0 { get; set; }

        /// <inheritdoc />
        public int Node1 { get; set; }

        /// <summary>
        /// Gets or sets the component of the first node.
        /// </summary>
        public int Component0 { get; set; }

        /// <summary>
        /// Gets or sets the component of the second node.
        /// </summary>
        public int Component1 { get; set; }

        /// <summary>
        /// Gets or sets the stiffness.
        /// </summary>
        public double Stiffness { get; set; }

        /// <summary>
        /// A spring to the ground leaves the second node and its component blank.
        /// </summary>
        public override string ToString()
        {
            bool grounded = Node1 <= 0;
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}",
                "CELAS2",
                ID,
                NastranFormat.DoubleToStringFormated(Stiffness),
                Node0,
                Component0,
                grounded ? string.Empty : Node1.ToString(CultureInfo.InvariantCulture),
                grounded ? string.Empty : Component1.ToString(CultureInfo.InvariantCulture));
        }
    }
}
