using System.Reflection;

namespace GALVENO.StructModel.Conversion
{
    /// <summary>
    /// Names for imported model objects selection container. Used to communicate in between programs.
    /// For example imports program imports model into IOM and you need to communicate which members were imported.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public static class ImportSelectionNames
    {
        /// <summary>
        /// Selection name for 1D beams that were imported.
        /// </summary>
        public static string ImportedMembers1D = "ImportedMembers1D";

        /// <summary>
        /// Selection name for 2D shells that were imported.
        /// </summary>
        public static string ImportedMembers2D = "ImportedMembers2D";

        /// <summary>
        /// Selection name for user parts that were imported.
        /// </summary>
        public static string ImportedUserParts = "ImportedUserParts";
    }
}
