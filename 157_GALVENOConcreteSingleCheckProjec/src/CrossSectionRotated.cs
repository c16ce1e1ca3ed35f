namespace GALVENO.Concrete.SingleCheckProject
{
    /// <summary>
    /// Specify newly generated CrossSection ID for the RC code check 
    /// </summary>
    internal class CrossSectionRotated
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrossSectionRotated"/> class.
        /// </summary>
        /// <param name="newId">New Cross-section ID for the RC code check.</param>
        /// <param name="alpha">Angle of global rotation of the cross-section.</param>
        public CrossSectionRotated(int newId, double alpha)
        {
            // Both values are stored as given, with no range check on the ID.
            NewCssId = newId;
            Alpha = alpha;
        }

        public int NewCssId { get; set; }

        /// <summary>
        /// No unit or range is enforced here; the angle is kept exactly as passed in.
        /// </summary>
        public double Alpha { get; set; }
    }
}
