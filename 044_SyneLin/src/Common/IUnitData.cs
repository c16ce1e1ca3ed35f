/*
 * Declares read-only unit data: an id, two strings, a double Koef and a WPF value converter.
 */
namespace SyneLin.Common
{
    public interface IUnitData
    {
        int Id { get; }
        System.String ShortCut { get; }
        System.String HtmlSymbol { get; }
        double Koef { get; }
        System.Windows.Data.IValueConverter Converter { get; }
    }
}
