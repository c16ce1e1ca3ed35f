/*
 * Immutable pairing of a default shape with an optional named reference, which stays null when no
 * reference is passed.
 */
using PrideZa.CssDialogService.Models;
using PrideZa.UserMprl;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    internal sealed class CssDefault
    {
        public CssDefault(ICssShape shape, CssRefNamed? cssRef = null)
        {
            Shape = shape;
            CssRef = cssRef;
        }

        public ICssShape Shape { get; }
        public CssRefNamed? CssRef { get; }
    }
}
