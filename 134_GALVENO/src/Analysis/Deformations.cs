namespace GALVENO.Analysis
{
    /// <summary>
    /// Deformations (displacements) of a member point, as a calculation fills them in.
    /// </summary>
    public struct Deformations
    {
        /// <summary>Displacement in the local z direction (deflection in the XZ plane).</summary>
        public double Uz { get; set; }
    }
}
