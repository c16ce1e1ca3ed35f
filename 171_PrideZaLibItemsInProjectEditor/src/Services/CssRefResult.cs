/*
 * Read-only pair of a named reference and its shape, returned by the reference resolver; the
 * parameterless constructor substitutes ShapeNull.Default for the shape.
 */
using PrideZa.CssDialogService.Models;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    internal readonly struct CssRefResult
    {
        public CssRefResult(CssRefNamed refNamed, ICssShape shape)
        {
            Named = refNamed;
            Shape = shape;
        }

        public CssRefResult()
        {
            Named = null!;
            Shape = ShapeNull.Default;
        }

        public CssRefNamed Named { get; }
        public ICssShape Shape { get; }
    }
}
