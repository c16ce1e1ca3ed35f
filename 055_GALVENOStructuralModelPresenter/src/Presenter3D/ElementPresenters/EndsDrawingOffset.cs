/*
 * Lists four end choices: none, begin, end, or both ends.
 */
using Windows = System.Windows;

namespace GALVENO.StructuralModelPresenter.Presenter3D.ElementPresenters
{
    internal enum EndsDrawingOffset
    {
        None,
        Begin,
        End,
        Both
    }
}
