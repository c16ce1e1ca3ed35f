/*
 * Property-grid editor for an EditButtonPropertyValue. Each state change caches the value's
 * GeneralCssWsData, and the generated command sends that data to the OpenGcssShapeDialog command,
 * then stores the dialog's result as a new property value.
 */
using System.Windows;
using SyneLin.WsLibCssService;
using PrideZa.CssDialogTest.Models;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Values;
using CommunityToolkit.Mvvm.Input;
using PrideZa.Public;


namespace PrideZa.CssDialogTest.Controls;

public partial class EditButtonControl : StandardPGControl<EditButtonPropertyValue>
{
    private GeneralCssWsData _data;

    public EditButtonControl()    {
        InitializeComponent();
        DataContext = this;
    }

    protected override void OnStateChanged(PropertyPresenterState<EditButtonPropertyValue> state)
    {
        base.OnStateChanged(state);
        // Until the first state change has run, _data is null and EditButton passes null to the
        // dialog command.
        _data = state.PropertyValue.SingleValue.WsData;
    }

    [RelayCommand]
    public void EditButton()
    {
        // The callback builds a fresh EditButtonPropertyValue around the result rather than
        // changing the cached data.
        InvokeCommand<GeneralCssWsData, GeneralCssWsData>(CssDialogTestCommands.OpenGcssShapeDialog, _data, e => SetValue(new EditButtonPropertyValue { WsData = e }));
    }

}
