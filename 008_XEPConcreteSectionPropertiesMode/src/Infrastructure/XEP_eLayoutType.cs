/*
 * Layout kinds; eFreeLayout is -1, so the zero default is eLongitudinal.
 */
namespace XEP_ConcreteSectionProperties.Model.Infrastructure
{
    public enum XEP_eLayoutType
    {
        eFreeLayout = -1,
        eLongitudinal ,
        eShear,
    }
}
