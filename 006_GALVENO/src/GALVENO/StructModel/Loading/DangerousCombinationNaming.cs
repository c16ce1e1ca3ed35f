/*
 * Builds a realisation name by appending the id in parentheses, so "LC1" with 3 gives "LC1(3)".
 */
namespace GALVENO.StructModel.Loading
{
    public static class DangerousCombinationNaming
    {
        public static string CreateRealisationName(string sourceName, int realisationId)
        {
            return sourceName + "(" + realisationId + ")";
        }
    }
}
