namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Settings of the short-term losses calculation: which losses are taken, how finely the
    /// tendon is divided, and whether relaxation follows Annex D (the equivalent time of the
    /// relaxation already passed).
    /// </summary>
    public interface ILossesCalculationSetup
    {
        bool EnableFriction { get; }

        bool EnableAnchorageSet { get; }

        /// <summary>Largest angle change of one calculation part of a curved segment.</summary>
        double DeltaAngle { get; }

        /// <summary>Largest length of one calculation part of a segment.</summary>
        double MaxLength { get; }

        bool IsAnnexD { get; }
    }
}
