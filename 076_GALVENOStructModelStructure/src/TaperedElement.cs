/*
 * Internal 1D element type for tapered elements; it adds nothing to Element1D.
 */
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Tapered 1D element.
    /// </summary>
    [ComVisible(false)]
    internal class TaperedElement : Element1D, ITaperedElement
    {
        public TaperedElement()
        {
        }
    }
}
