/*
 * Backs a two-pane shape picker: the left view lists shapes, filtered by a category setting and a
 * case-insensitive name search, and the right view lists the selected shape's values, filtered by
 * the same search. Changing the selected shape reloads SelectedShapeValues and picks its first
 * value. Changing the search text refreshes both views and calls SelectFirst to fill any selection
 * that is still null. Ok hands the chosen value to the result callback and Cancel hands it null,
 * and both then raise CloseRequested. Closing writes changed favorite flags back to an XML list
 * kept in shared app settings.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Xml;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyneLin.Controls.Other;
using SyneLin.WsBase.Properties;
using PrideZa.CssDialogService.Models;
using PrideZa.Diagnostics;
using PrideZa.LibItemsInProjectEditor.Models;

#endregion

namespace PrideZa.LibItemsInProjectEditor.ViewModels;

public partial class CssShapeDialogViewModel : ModelDialogWindowViewModel
{
    /// <summary>
    /// Used only by Closing, to record a failed save of favorites.
    /// </summary>
    private static readonly IIdeaLogger _ideaLogger =
        IdeaDiagnostics.GetLogger("csseditor.shapedialogvm");

    private string _filterText = string.Empty;
    private CssShapeDialogValueVM _selectedShape;
    private CssShapeDialogFilter _filterSetting;
    private CssShapeDialogValue2 _selectedShapeSelectedValue;
    /// <summary>
    /// Receives the chosen value on Ok and null on Cancel.
    /// </summary>
    private readonly Action<CssRefNamed?> _onResult;

    public CssShapeDialogViewModel(
        CssDialogShapesLibrary cssDialogShapesLibrary,
        CssRefNamed? selectedShapeRef,
        Action<CssRefNamed?> onResult)
    {
        Shapes = cssDialogShapesLibrary.ShapeDialogValues
            .Select(e => new CssShapeDialogValueVM(e))
            .ToList();
        _onResult = onResult;

        // The default view is shared by every binding to the same collection, so this filter
        // applies wherever Shapes is shown through its default view.
        LeftView = CollectionViewSource.GetDefaultView(Shapes);
        LeftView.Filter += LeftViewFilter;

        // SelectedShapeValues is created by its initializer before this body runs, so the view
        // wraps the collection that OnSelectedShapeChanged later refills.
        RightView = CollectionViewSource.GetDefaultView(SelectedShapeValues);
        RightView.Filter += RightViewFilter;

        if (selectedShapeRef == null)
        {
            SelectFirst();
        }
        else
        {
            Select(selectedShapeRef);
        }
    }

    /// <summary>
    /// Scans the shapes in list order for the first value whose Ref equals the requested one, and
    /// selects that shape and value; if no value matches, it falls back to SelectFirst.
    /// </summary>
    private void Select(CssRefNamed select)
    {
        foreach (CssShapeDialogValueVM css in Shapes)
        {
            CssShapeDialogValue2? v = css.Values.FirstOrDefault(x => x.Value.Ref == select.Ref);
            if (v != null)
            {
                SelectedShape = css;
                // This must follow setting SelectedShape, because that setter resets the value to
                // the shape's first value.
                SelectedShapeSelectedValue = v;
                return;
            }
        }

        SelectFirst();
    }

    public CssShapeDialogValueVM SelectedShape
    {
        get => _selectedShape;
        set
        {
            // SetProperty returns false when the same shape is assigned again, so the value list
            // and chosen value are left as they are.
            if (SetProperty(ref _selectedShape, value, nameof(SelectedShape)))
            {
                OnSelectedShapeChanged(value);
            }
        }
    }

    public CssShapeDialogFilter FilterSetting
    {
        get => _filterSetting;
        set
        {
            if (SetProperty(ref _filterSetting, value, nameof(FilterSetting)))
            {
                OnFilterSettingChanged();
            }
        }
    }

    public string FilterText
    {
        get => _filterText;
        set
        {
            if (SetProperty(ref _filterText, value, nameof(FilterText)))
            {
                RaisePropertyChanged(nameof(IsFilterTextEmpty));
                OnFilterTextChanged();
            }
        }
    }

    public CssShapeDialogValue2 SelectedShapeSelectedValue
    {
        get => _selectedShapeSelectedValue;
        set
        {
            if (SetProperty(ref _selectedShapeSelectedValue, value, nameof(SelectedShapeSelectedValue)))
            {
                // Ok can run only while a value is selected, so the command must re-query CanOk.
                OkCommand.NotifyCanExecuteChanged();
            }
        }
    }

    public List<CssShapeDialogValueVM> Shapes { get; }
    public ICollectionView LeftView { get; }
    public ObservableCollection<CssShapeDialogValue2> SelectedShapeValues { get; } = [];
    public ICollectionView RightView { get; }
    public bool IsFilterTextEmpty => string.IsNullOrEmpty(FilterText);

    public event Action? CloseRequested;


    /// <summary>
    /// Clears the right-hand list and refills it from the new shape. The first value is taken from
    /// the unfiltered list, so it may be one the current search hides.
    /// </summary>
    private void OnSelectedShapeChanged(CssShapeDialogViewModel.CssShapeDialogValueVM? value)
    {
        SelectedShapeValues.Clear();

        if (value != null)
        {
            SelectedShapeValues.AddRange(value.Values);

            SelectedShapeSelectedValue = SelectedShapeValues.FirstOrDefault();
        }

        RightView.Refresh();
    }

    private void OnFilterSettingChanged()
    {
        LeftView.Refresh();
    }

    private void OnFilterTextChanged()
    {
        LeftView.Refresh();
        RightView.Refresh();
        // SelectFirst fills only null selections, so a selection hidden by the new search text
        // stays selected.
        SelectFirst();
    }

    /// <summary>
    /// Picks the first shape in Shapes order that passes LeftViewFilter. Setting that shape already
    /// selects its first value, so the second step matters only when no value is selected after
    /// that, for example when the shape has no values.
    /// </summary>
    private void SelectFirst()
    {
        if (SelectedShape == null)
        {
            SelectedShape = Shapes.FirstOrDefault(LeftViewFilter);
        }

        if (SelectedShapeSelectedValue == null)
        {
            SelectedShapeSelectedValue = SelectedShapeValues.FirstOrDefault(RightViewFilter);
        }
    }

    /// <summary>
    /// A null argument keeps the current category but still runs SelectFirst.
    /// </summary>
    [RelayCommand]
    private void SetFilter(CssShapeDialogFilter? f)
    {
        if (f != null)
        {
            FilterSetting = f.Value;
        }

        SelectFirst();
    }

    /// <summary>
    /// A shape is shown when at least one of its values matches the search and it fits the
    /// category. For example, with the text "hea", a shape whose values are "HEA 100" and "IPE 200"
    /// shows under All. Any other filter value hides every shape.
    /// </summary>
    private bool LeftViewFilter(object obj)
    {
        if (obj is not CssShapeDialogValueVM cssShape)
        {
            return false;
        }

        bool inAll()
        {
            return cssShape.Values.Any(e => PassesTextFilter(e.Value.Name));
        }

        return FilterSetting switch
        {
            CssShapeDialogFilter.All => inAll(),

            CssShapeDialogFilter.Custom =>
                cssShape.Value.Source == CssShapeDialogValue.Sources.Custom && inAll(),

            CssShapeDialogFilter.Favorites => cssShape.IsFavorite && inAll(),

            _ => false
        };
    }

    private bool RightViewFilter(object obj)
    {
        if (obj is not CssShapeDialogValue2 v)
        {
            return false;
        }

        return PassesTextFilter(v.Value.Name);
    }

    /// <summary>
    /// An empty or null search passes every name. Otherwise both strings are upper-cased before
    /// comparison, so "hea" matches "HEA 200".
    /// </summary>
    private bool PassesTextFilter(string shapeValue)
    {
        if (IsFilterTextEmpty)
        {
            return true;
        }

        return shapeValue.ToUpperInvariant().Contains(FilterText.ToUpperInvariant());
    }

    /// <summary>
    /// Runs only when some shape's favorite flag was toggled. For each such shape it finds the
    /// first css element anywhere in the stored XML whose name attribute matches. It adds an
    /// element under the root when the shape is now a favorite and none exists, and removes the
    /// element when the shape is no longer a favorite. Any exception, such as malformed stored XML,
    /// is logged and the stored settings stay unchanged.
    /// </summary>
    [RelayCommand]
    private void Closing()
    {
        if (Shapes.Exists(e => e.IsFavoriteChanged))
        {
            try
            {
                string favoritesCrossSections = SharedAppSettings.Default.FavoritesCrossSections;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(favoritesCrossSections);

                // A shape toggled on and then off is still flagged, but it matches neither branch
                // when its element is already absent.
                foreach (CssShapeDialogValueVM v in Shapes.Where(e => e.IsFavoriteChanged).ToList())
                {

                    XmlNode? node = doc.SelectNodes("//css")?.Cast<XmlNode>()
                        .FirstOrDefault(n => n.Attributes?["name"]?.Value == v.Name);

                    if (node == null && v.IsFavorite)
                    {
                        // Create a new node
                        XmlElement elem = doc.CreateElement("css");
                        elem.SetAttribute("name", v.Name);
                        doc.DocumentElement!.AppendChild(elem);
                    }
                    else if (node != null && !v.IsFavorite)
                    {
                        // Remove an existing node.
                        node.ParentNode!.RemoveChild(node);
                    }
                }

                // Save persists the rewritten XML beyond this session.
                SharedAppSettings.Default.FavoritesCrossSections = doc.InnerXml;
                SharedAppSettings.Default.Save();
            }
            catch (Exception ex)
            {
                _ideaLogger.LogWarning("Saving favorite cross-sections failed", ex);
            }
        }
    }

    [RelayCommand(CanExecute = nameof(CanOk))]
    private void Ok()
    {
        if (SelectedShape == null || SelectedShapeSelectedValue == null)
        {
            return;
        }

        _onResult(SelectedShapeSelectedValue.Value);
        CloseRequested?.Invoke();
    }

    private bool CanOk()
    {
        return SelectedShapeSelectedValue != null;
    }

    [RelayCommand]
    private void Cancel()
    {
        _onResult(null);
        CloseRequested?.Invoke();
    }

    [RelayCommand]
    private void ClearFilter()
    {
        FilterText = "";
    }

    /// <summary>
    /// Wraps one shape and records whether its favorite flag was changed after the wrapper was
    /// created.
    /// </summary>
    public class CssShapeDialogValueVM : ObservableObject
    {
        public CssShapeDialogValueVM(CssShapeDialogValue value)
        {
            Value = value;
        }

        public CssShapeDialogValue Value { get; }

        public string Name => Value.Name;
        public IReadOnlyList<CssShapeDialogValue2> Values => Value.Values;

        public bool IsFavorite
        {
            get => Value.IsFavorite;
            set
            {
                // Only a real change sets IsFavoriteChanged; nothing here clears it again.
                if (Value.IsFavorite != value)
                {
                    Value.IsFavorite = value;
                    IsFavoriteChanged = true;
                    OnPropertyChanged(nameof(IsFavorite));
                }
            }
        }

        public bool IsFavoriteChanged { get; private set; }
    }
}
