namespace GALVENO.Services.Setup.Steel.ECEN
{
    /// <summary>
    /// The steel setup of the Eurocode (EN 1993): its partial safety factors, as the connection
    /// checks read them from the connection setup's SteelSetup.
    /// </summary>
    public interface ISteelSetupECEN
    {
        /// <summary>Resistance of cross-sections (EN 1993-1-1, 6.1).</summary>
        double GammaM0 { get; }

        /// <summary>Resistance of bolts, welds and plates in bearing (EN 1993-1-8, 2.2).</summary>
        double GammaM2 { get; }

        /// <summary>Fire design (EN 1993-1-2, 2.3).</summary>
        double GammaMfi { get; }

        /// <summary>Ultimate resistance of the connection parts in the capacity design.</summary>
        double GammaMu { get; }
    }
}
