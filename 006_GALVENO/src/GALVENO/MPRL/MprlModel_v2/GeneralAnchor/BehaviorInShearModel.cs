/*
 * Immutable holder for four shear-behaviour values, all set once through the constructor and
 * exposed read-only.
 */
namespace GALVENO.MPRL.MprlModel_v2.GeneralAnchor
{
  public sealed class BehaviorInShearModel
  {
    public BehaviorInShearModel(
      double ks, 
      double fls, 
      double ksn,
      double uls)
    {
      this.Ks = ks;
      this.Fls = fls;
      this.Ksn = ksn;
      this.Uls = uls;
    }

    public double Ks { get; }

    public double Fls { get; }

    public double Ksn { get; }

    public double Uls { get; }
  }
}
