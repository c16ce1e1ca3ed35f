using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Creates plates and welds for an assembly; plates get the assembly LCS, or the ground LCS
    /// when no assembly is given.
    /// </summary>
    public interface ICompoundPartFactory
    {
        /// <summary>
        /// Creates the plate part, default thickness etc., if part is null the LCS is identity
        /// </summary>
        /// <param name="assembly">Part where to add the part to</param>
        /// <returns>New Plate</returns>
        IPlate CreatePlate(ICompoundConnectionPart assembly = null);

        /// <summary>
        /// Gets new plate with the same values as target has
        /// </summary>
        /// <param name="source">Source Plate</param>
        /// <returns>New Plate</returns>
        IPlate CreatePlate(IPlate source);

        /// <summary>
        /// Creates the new plate replicating the source plate, if assembly is null, it is created in ground LCS, else in assembly LCS
        /// </summary>
        /// <param name="source">Original Plate</param>
        /// <param name="assembly">Assembly which is new plate to be added in</param>
        /// <returns>New Plate</returns>
        IPlate CreatePlate(IPlate source, ICompoundConnectionPart assembly = null);

        /// <summary>
        /// Creates the new plate replicating the source plate, if assembly is null, it is created in ground LCS, else in assembly LCS
        /// </summary>
        /// <param name="source">Original Plate</param>
        /// <param name="assembly">Assembly which is new plate to be added in</param>
        /// <param name="id">Id of the new plate</param>
        /// <returns>New Plate</returns>
        IPlate CreatePlate(IPlate source, ICompoundConnectionPart assembly, int id);

        /// <summary>
        /// Creates a weld joining two weldable parts, such as plates.
        /// </summary>
        IWeld CreateWeld(IWeldable part1, IWeldable part2);

        /// <summary>
        /// Creates a weld from an update parameter set instead of from two parts.
        /// </summary>
        IWeld  CreateAdaptedWeld(WeldUpdateParam newWeldParam);
    }
}
