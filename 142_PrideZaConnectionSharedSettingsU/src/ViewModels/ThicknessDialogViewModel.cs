/*
 * Backs a dialog that shows a title and a weld thickness, which the user steps up or down with two
 * commands. The size starts at the default chosen by GetDefaultWeldThickness. Each step goes
 * through DefaultSizeHelper for a fillet or flared bevel weld, using the rounding supplied to the
 * constructor. The constructor also reads the weld size increment from the user's general settings
 * through the Ioc service provider and passes it to DefaultSizeHelper.SetStep.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Common;
using CommunityToolkit.Mvvm.DependencyInjection;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using GALVENO.Common.UnitConverters;
using System;
using System.Windows.Input;

namespace PrideZa.ConnectionSharedSettings.UI.ViewModels;

public class ThicknessDialogViewModel : BindableBase
{
    private string title;

    /// <summary>
    /// Passed to the initial size lookup and to every step, so all values shown in the dialog
    /// follow the same rounding.
    /// </summary>
    private readonly PreferredRounding myRounding;

    private double size;

    /// <summary>   The size converter. </summary>
    protected System.Windows.Data.IValueConverter sizeConverter;

    public string PropertyTitle
    {
        get { return this.title; }
        set { this.SetProperty(ref this.title, value); }
    }

    public double Size
    {
        get { return size; }
        set
        {
            SetProperty(ref size, value);
        }
    }

    public ICommand IncreaseThicknessCommand
    {
        get;
        set;
    }

    public ICommand DecreaseThicknessCommand
    {
        get;
        set;
    }

    public ThicknessDialogViewModel(string title, PreferredRounding rounding)
    {
        this.PropertyTitle = title;

        myRounding = rounding;

        
        sizeConverter = new ThicknessUnitConverter();

        this.Size = GetDefaultWeldThickness();

        IncreaseThicknessCommand = new DelegateCommand(OnIncreaseThickness);
        DecreaseThicknessCommand = new DelegateCommand(OnDecreaseThickness);

        // The settings come from the container configured in Ioc.Default, and GetRequiredService
        // throws if no IServiceProvider is registered there.
        var provider = Ioc.Default.GetRequiredService<IServiceProvider>();
        var generalSettings = provider.GetRequiredSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>();
        var weldIncrements = generalSettings.Fetch(x => x.ApplicationUnits.ControllerIncrements);
        DefaultSizeHelper.SetStep(weldIncrements.WeldSize);



    }

    private void OnIncreaseThickness()
    {
        // The result is assigned through the Size setter rather than the field, so bound views
        // receive the stepped thickness.
        Size = DefaultSizeHelper.IncreaseThickness(Size, SyneLin.Connections.Data.WeldTypeCode.TypeFilletOrFlaredBevel, myRounding);
    }

    private void OnDecreaseThickness()
    {
        Size = DefaultSizeHelper.DecreaseThickness(Size, SyneLin.Connections.Data.WeldTypeCode.TypeFilletOrFlaredBevel, myRounding);
    }

    /// <summary>
    /// Get the closest default weld size to 5 mm
    /// </summary>
    private double GetDefaultWeldThickness()
    {
        double closestWeldSize = DefaultSizeHelper.GetClosestDefaultSize(0.005, myRounding);
        return closestWeldSize;
    }

}
