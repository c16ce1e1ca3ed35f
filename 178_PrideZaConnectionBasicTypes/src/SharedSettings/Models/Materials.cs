/*
 * Holds default material choices as a single Shared group under Materials. There is one
 * MprlItemIdentifier for each kind of steel part, plus entries for bolt assembly, weld and
 * concrete.
 */
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public class Materials
    {
        public MaterialDefaults MaterialDefaults { get; set; }
    }

    [KeyPrefix("Shared")]
    public class MaterialDefaults
    {
        /// <summary>
        /// Each default is a reference to an identifier object and stays null until set.
        /// </summary>
        public MprlItemIdentifier SteelGradeOpenRolledSections { get; set; }
        public MprlItemIdentifier SteelGradePlates { get; set; }
        public MprlItemIdentifier SteelGradeAngles { get; set; }
        public MprlItemIdentifier SteelGradeChannels { get; set; }
        public MprlItemIdentifier SteelGradeHollowStructuralSections { get; set; }
        public MprlItemIdentifier BoltAssembly { get; set; }
        public MprlItemIdentifier WeldGrade { get; set; }
        public MprlItemIdentifier ConcreteGrade { get; set; }
    }
}
