namespace AnalysisModel
{
    /// <summary>
    /// Base for optimization constraint cards; ID and ListId start at 0 and the base itself writes
    /// an empty card.
    /// </summary>
    public abstract class OptimizationConstraint : AnalysisElemBase, IOptimizationConstraint
    {
        private int id;
        private int listId;

        public OptimizationConstraint()
        {
            this.id = 0;
            this.listId = 0;
        }

        /// <summary>
        /// Unique identificator of the optimization constraint
        /// </summary>
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Reference to the existing set of grid points related to the structural optimization analysis.
        /// </summary>
        public int ListId
        {
            get { return this.listId; }
            set { this.listId = value; }
        }

        public override string ToString()
        {
            return string.Empty;
        }

    }
}
