/*
 * Application kinds; NotSpecified is 0, the value held when unset.
 */
namespace PrideZa
{
    public enum IdeaApplicationType
    {
        NotSpecified,
        Checkbot,
        ConcreteMember,
        SteelMember,
        Section,
        Stability,
        Beam,
        Column
    }    
}
