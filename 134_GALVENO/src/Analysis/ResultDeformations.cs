namespace GALVENO.Analysis
{
    /// <summary>
    /// Kind of a deformation of a member.
    /// </summary>
    public enum DeformationType
    {
        Curvature,
    }

    /// <summary>
    /// Deformations of one kind along a member.
    /// </summary>
    public interface IDeformations
    {
        /// <summary>Greatest deformation along the member.</summary>
        double Max { get; }
    }

    /// <summary>
    /// Stiffnesses of a section.
    /// </summary>
    public interface ISectStiffnesses
    {
        /// <summary>Bending stiffness about the y axis (N.mm2).</summary>
        double EIy { get; }
    }
}
