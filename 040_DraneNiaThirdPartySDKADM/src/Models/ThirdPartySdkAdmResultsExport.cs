namespace DraneNia.ThirdParty.SDK.ADM.Models
{
    /// <summary>
    /// Which results Tortetra Engineer adds to the analysis model it hands out. The default is all
    /// of them.
    /// </summary>
    public enum ThirdPartySdkAdmResultsExport
    {
        All = 0,
        InternalForces1D,
        InternalForces2DOnEdge,
        None
    }
}
