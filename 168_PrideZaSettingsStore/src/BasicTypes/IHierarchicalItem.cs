/*
 * Describes a node in a tree of settings items. Each node carries a title and tooltip, a super
 * title with unit conversion factors, a content value with units and format, limits, an enabled
 * flag, and the reflected property it is tied to. It also links to its parent and observable
 * sub-items.
 */
using GALVENO.ApplicationSettings;
using System.Collections.ObjectModel;
using System.Reflection;
using GALVENO.Units;
using Redux;

namespace PrideZa.SettingsStore.BasicTypes;

public interface IHierarchicalItem
{
    string Title { get; set; }
    string[] TitleTooltip { get; set; }
    string SuperTitle { get; set; }
    double TitleConversionFactor { get; set; }
    double SuperTitleConversionFactor { get; set; }
    object Content { get; set; }
    double MetaData { get; set; }
    bool Enabled { get; set; }
    IHierarchicalItem Parent { get; set; }
    bool ParentTitleEqualsTo(string value);
    ObservableCollection<IHierarchicalItem> SubItems { get; set; }

    PropertyInfo PropertyInfo { get; set; }

    void HierarchicalItemAdded(IHierarchicalItem item);

    void HierarchicalItemRemoved(IHierarchicalItem item);

    double UpperLimit { get; set; }

    double LowerLimit { get; set; }

    /// <summary>
    /// The title conversion factor defaults to 1, while SetSuperTitle needs it passed explicitly.
    /// </summary>
    void SetTitle(string title, double conversionFactor = 1);

    void SetTitleTooltip(params string[] tooltip);

    void SetSuperTitle(string title, double conversionFactor);

    /// <summary>
    /// The unit defaults to UnitsEnum.UNDEF and the format to an empty string when omitted.
    /// </summary>
    void SetContent(object content, UnitsEnum unitsEnum = UnitsEnum.UNDEF, string format = "");

    void SetPropertyInfo(PropertyInfo propertyInfo);

    void SetParent(IHierarchicalItem parent);  
}
