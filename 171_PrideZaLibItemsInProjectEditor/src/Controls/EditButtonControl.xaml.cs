/*
 * Property-grid editor for an EditButtonPropertyValue. It keeps only the wrapped GeneralCssWsData,
 * sends it to the general cross-section shape dialog command, and wraps the returned data in a
 * fresh property value. Unlike the centerline editor, its command has no CanExecute condition.
 */
using CommunityToolkit.Mvvm.Input;
using SyneLin.WsLibCssService;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.LibItemsInProjectEditor.Controls;
public partial class EditButtonControl : StandardPGControl<EditButtonPropertyValue>
{
    GeneralCssWsData _data;
    public EditButtonControl()
    {
        InitializeComponent();
        DataContext = this;
    }

    protected override void OnStateChanged(PropertyPresenterState<EditButtonPropertyValue> state)
    {
        base.OnStateChanged(state);
        // Only the inner WsData is cached, so any other state of the presented wrapper is not
        // carried into the edit.
        _data = state.PropertyValue.SingleValue.WsData;
    }

    #region Commands  
    [RelayCommand]
    public void EditButton()
    {
        // Both type arguments are GeneralCssWsData: the command takes the cached data as input and
        // passes its result to SetEditedData.
        InvokeCommand<GeneralCssWsData, GeneralCssWsData>(LibItemsInProjectEditorCommands.OpenGcssShapeDialog, _data, SetEditedData);
    }

    private void SetEditedData(GeneralCssWsData e)
    {
        // The result goes into a new wrapper instead of changing the old one, so SetValue receives
        // a distinct value.
        SetValue(new EditButtonPropertyValue() { WsData = e }, true, true);
    }
    #endregion
}
