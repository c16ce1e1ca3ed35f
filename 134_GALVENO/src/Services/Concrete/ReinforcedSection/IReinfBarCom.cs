using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    /// <summary>
    /// A reinforcement bar of a section as COM callers hand it to the calculations (its initial
    /// stress, for instance).
    /// </summary>
    [ComVisible(true)]
    public interface IReinfBarBaseCom
    {
    }

    /// <summary>
    /// A prestressing tendon of a section as COM callers hand it to the calculations (its stress
    /// and losses).
    /// </summary>
    [ComVisible(true)]
    public interface ITendonBarCom
    {
    }
}
