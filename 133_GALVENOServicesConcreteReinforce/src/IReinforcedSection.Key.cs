using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    /// <summary>
    /// The container key of the reinforced sections: the rest of the interface (IReinforcedSection.cs)
    /// comes in with the reinforcement types it names.
    /// </summary>
    [Guid("0A891607-5845-41E2-B64B-C0DA54079E9D")]
    public partial interface IReinforcedSection
    {
    }
}
