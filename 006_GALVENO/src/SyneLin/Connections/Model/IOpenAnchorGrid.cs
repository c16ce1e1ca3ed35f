using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A grid of anchors (a base plate to a concrete block).
    /// </summary>
    public interface IOpenAnchorGrid : IOpenConnectorGrid
    {
        /// <summary>
        /// Concrete block the anchors go into.
        /// </summary>
        IConcreteBlock ConcreteBlock { get; set; }

        /// <summary>
        /// Base plate the anchors hold.
        /// </summary>
        IOpenPlate BasePlate { get; set; }

        /// <summary>
        /// Contact between the base plate and the block (grout or mortar, its thickness); null when none.
        /// </summary>
        IBasePlateContact BasePlateContact { get; set; }

        /// <summary>
        /// Kind of the anchors (cast-in, post-installed ...).
        /// </summary>
        AnchorType AnchorTypeData { get; set; }

        /// <summary>
        /// Size that goes with the kind of anchor (washer or anchor plate size).
        /// </summary>
        double AnchorTypeDataSize { get; set; }

        /// <summary>
        /// Length of the hook of hooked anchors.
        /// </summary>
        double AnchorHookLength { get; set; }

        /// <summary>
        /// How the shear force goes into the block (friction, anchors, shear lug).
        /// </summary>
        ShearForceTransferMethods ShearForceTransfer { get; set; }

        /// <summary>
        /// Shear lug under the base plate; null when none.
        /// </summary>
        IShearIron ShearIron { get; set; }

        /// <summary>
        /// A copy of the grid, with the same parts and a list of fasteners of its own.
        /// </summary>
        IOpenAnchorGrid CloneOpenAnchorGrid();
    }
}
