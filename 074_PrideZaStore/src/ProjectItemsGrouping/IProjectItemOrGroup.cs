namespace PrideZa.Store.ProjectItemsGrouping
{
    /// <summary>
    /// An entry of the project's item tree: an item or a group of items.
    /// </summary>
    public interface IProjectItemOrGroup
    {
    }
}
