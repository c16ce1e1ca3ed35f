/*
 * Read-only slotted-hole settings tied to a plate by unique id; cloneable.
 */
using System;

namespace SyneLin.Connections.Model
{
    public interface ISlottedHoleProperties : ICloneable
    {
        int PlateUniqueId { get; }
        double Angle { get;  }
        double SizeFactor { get;  }
    }
}
