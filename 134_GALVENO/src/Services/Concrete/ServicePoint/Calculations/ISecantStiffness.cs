namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    /// <summary>
    /// Represents interface of secant stiffness.
    /// </summary>
    public interface ISecantStiffness
    {
        /// <summary>
        /// Gets or sets the axial stiffness.
        /// </summary>
        double EA { get; set; }

        /// <summary>
        /// Gets or sets the shear force stiffness in the direction of the y-axis.
        /// </summary>
        double ESy { get; set; }

        /// <summary>
        /// Gets or sets the shear force stiffness in the direction of the z-axis.
        /// </summary>
        double ESz{ get; set; }

        /// <summary>
        /// Gets or sets the bending moment stiffness around the y-axis.
        /// </summary>
        double EIy { get; set; }

        /// <summary>
        /// Gets or sets the bending moment stiffness around the z-axis.
        /// </summary>
        double EIz{ get; set; }

        /// <summary>
        /// Gets or sets the bending moment stiffness around an axis rotated 45 ° with respect to the y-axis.
        /// </summary>
        double EIyz{ get; set; }

        /// <summary>
        /// Sets the secant stiffness to the matrix.
        /// </summary>
        /// <param name="matrix">The stiffness matrix, where will be stiffness stored.</param>
        void SetToMatrix(GALVENO.Mathematics.IMatrix33 matrix);

        /// <summary>
        /// Sets the value to the matrix for iterative iteration method.
        /// </summary>
        /// <param name="matrix">The stiffness matrix for iteration calculation.</param>
        void SetToMatrixForIterationMethod(GALVENO.Mathematics.IMatrix33 matrix);

        /// <summary>
        /// Resets the stiffness.
        /// </summary>
        void Zero();

        /// <summary>
        /// Gets linear stiffness.
        /// </summary>
        /// <param name="chars">Stiffness characteristics.</param>
        ISecantStiffness GetLinearStiffness(GALVENO.Geometry2D.ISectModelCalcChar chars);
    }
}
