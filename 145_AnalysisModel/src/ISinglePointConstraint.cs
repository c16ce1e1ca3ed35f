namespace AnalysisModel
{
    /// <summary>
    /// A single point constraint of a node (SPC card). Its ID is the constraint set (the subcase
    /// it belongs to); UniqueId tells the constraints of a set apart.
    /// </summary>
    public interface ISinglePointConstraint : IAnalysisElemBase
    {
        /// <summary>
        /// Gets or sets the id that tells this constraint apart from the others of its set.
        /// </summary>
        int UniqueId { get; set; }

        /// <summary>
        /// Gets or sets the id of the constrained node.
        /// </summary>
        int IdNode { get; set; }

        /// <summary>
        /// Whether no component of the node is constrained nor given a settlement.
        /// </summary>
        bool IsAllFree();

        /// <summary>
        /// The support type (SupportTypeInDirrection as a number: 0 free, 1 rigid ...) set for a
        /// degree of freedom.
        /// </summary>
        int GetConstraintInDirrection(SingleConstrainDegreOfFreedom dof);
    }
}
