/*
 * Three-way setting: ignored, required, or forbidden.
 */
namespace PrideZa.ConDesignProposer.Common
{
    public enum TripleState
    {
        Ignore,

        Must,

        MustNot,

        // other callers' names
        DoesNotMatter = Ignore,
        Yes = Must,
    }
}
