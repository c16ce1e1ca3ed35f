/*
 * Serializable segment given by two System.Windows.Point ends, Begin and End.
 */
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    struct DiagramLine2D
    {
        public System.Windows.Point Begin;
        public System.Windows.Point End;
    }
}
