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

        /// <summary>Bending stiffness about the z axis.</summary>
        double EIz { get; }

        /// <summary>Mixed (product) bending stiffness of the y and z axes.</summary>
        double EDyz { get; }

        /// <summary>Axial stiffness.</summary>
        double EAx { get; }

        /// <summary>Torsional stiffness.</summary>
        double GIx { get; }

        /// <summary>Shear stiffness in the y direction (negative: rigid in shear).</summary>
        double GAy { get; }

        /// <summary>Shear stiffness in the z direction (negative: rigid in shear).</summary>
        double GAz { get; }

        /// <summary>Eccentricity in y of the centre of the stiffnesses from the member axis.</summary>
        double EccY { get; }

        /// <summary>Eccentricity in z of the centre of the stiffnesses from the member axis.</summary>
        double EccZ { get; }
    }
}
