/*
 * Kinds of cover used by ICssEdgeCover.Type; Unknown is the default value.
 */
namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public enum EdgeCoverType { Unknown, All, Uniform, Upper, Lower, Left, Right }
}
