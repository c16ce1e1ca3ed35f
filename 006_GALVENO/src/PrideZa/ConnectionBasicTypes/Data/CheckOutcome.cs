using PrideZa.Public;

namespace PrideZa.ConnectionBasicTypes.Data
{
    /// <summary>
    /// Used for all status codes to differentiate among Design, Check and Do not check.
    /// </summary>
    /// <remarks>WARNING: Do NOT change order or add members if you want to keep backwards compatibility!
    /// For same reasons do not add default value!</remarks>
    public enum CheckOutcome
    {        
        /// <summary>
        /// A default value of this type holds CheckSucceded, since it is member zero and no
        /// explicit default exists.
        /// </summary>
        CheckSucceded,
        CheckFailed,
        NoNeedForCheck,

        // Outcomes of the AISC bolt interaction check (J3.7), appended after the stored members:
        // interaction checked, skipped (a ratio below 0.3) or not allowed (shear stress above
        // 1.3 * phi * Fnv).
        CheckOk,
        SkipInteraction,
        InteractionShearError
    }
}
