/*
 * Branch orientations; eNone is -1, so the zero default is eHorizontal.
 */
namespace XEP_ConcreteSectionProperties.Model.Infrastructure
{
    public enum XEP_eBranchOrientation
    {
        eNone = -1,
        eHorizontal = 0,
        eVertical,
        eTilted
    }
}
