namespace SyneLin.WsBase
{
    /// <summary>
    /// Kind of a container item
    /// </summary>
    public enum TypeContainerItem
    {
        LoadGroup,
        LoadCase,
        Combination,
        CList
    }
}
