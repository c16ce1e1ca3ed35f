/*
 * Search box contract: run a query or clear it, each taking one parameter.
 */
namespace GALVENO.UI.Common.Controls.SearchBox
{
    public interface ISearchBox
    {
        void SearchQuery(object parameter);
        void ClearQuery(object parameter);
    }
}
