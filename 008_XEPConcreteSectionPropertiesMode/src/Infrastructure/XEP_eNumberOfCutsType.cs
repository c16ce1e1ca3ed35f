/*
 * eTwo is stored as 0 and eFour as 1, so an int cast yields neither two nor four.
 */
namespace XEP_ConcreteSectionProperties.Model.Infrastructure
{
    public enum XEP_eNumberOfCutsType
    {
        eTwo,
        eFour,
    }
}
