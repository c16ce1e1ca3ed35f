namespace SyneLin.WsBase
{
    /// <summary>
    /// What a load group's items relate to: load cases or combinations
    /// </summary>
    public enum Relation
    {
        Loadcases,
        Combinations
    }
}
