using System;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Members are combined bitwise; a new member needs an unused power of two.
    /// </summary>
    [Flags]
    public enum BeamSegmentEndFlags
    {
        /// <summary>
        /// Zero means no flag is set, so test it with equality, not HasFlag.
        /// </summary>
        AllDirActive = 0,
        DoNotActDirX = 1,
        DoNotActDirYRotZ = 2,
        DoNotActDirZRotY = 4,

        /// <summary>
        /// Member is supported by a joint at this end
        /// </summary>
        Supported = 0b_0000_1000,

        /// <summary>
        /// Member at this end acts as a rod.
        /// </summary>
        Rod = 0b_0001_0000,

        /// <summary>
        /// No moment is transferred in the joint. The member behaves like hinged on this end.
        /// </summary>
        NoBending = 0b_0010_0000
    }
}
