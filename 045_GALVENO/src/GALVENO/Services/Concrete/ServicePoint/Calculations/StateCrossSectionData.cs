namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using GALVENO.Common;
    using GALVENO.Services.Concrete.ServicePoint.Results;

    /// <summary>
    /// One combination of a check in a section: its result, the internal forces it is checked
    /// for (null when the section has none for it) and the crack state of the section.
    /// </summary>
    public class StateCrossSectionData
    {
        public StateCrossSectionData(ResOneCombiBase calculatedCriticalPoints, InternalForce crossSectionInternalForces,
            StateOfCrackCrossSection stateOfCrackCrossSection)
        {
            CalculatedCriticalPoints = calculatedCriticalPoints;
            CrossSectionInternalForces = crossSectionInternalForces;
            StateOfCrackCrossSection = stateOfCrackCrossSection;
        }

        /// <summary>
        /// Result of the combination.
        /// </summary>
        public ResOneCombiBase CalculatedCriticalPoints { get; }

        /// <summary>
        /// Internal forces the section is checked for; null when the combination gives none.
        /// </summary>
        public InternalForce CrossSectionInternalForces { get; }

        /// <summary>
        /// Internal forces of the combination as the user gave them, with their combination type.
        /// </summary>
        public InternalForceExtended UserInternalForces { get; set; }

        public StateOfCrackCrossSection StateOfCrackCrossSection { get; }
    }
}
