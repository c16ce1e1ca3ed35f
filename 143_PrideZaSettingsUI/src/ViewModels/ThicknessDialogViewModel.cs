/*
 * Backs a dialog that edits one fillet weld thickness value, stepping it up and down through
 * DefaultSizeHelper under a given rounding preference. The constructor sets the starting size to
 * the default closest to 0.005 and then sets the helper's step from the weld size in the general
 * settings' controller increments. Each command replaces Size with the helper's result, and
 * SetProperty raises the change notification for bindings.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Common;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using System.Linq.Expressions;
using CommunityToolkit.Mvvm.DependencyInjection;
using SyneLin.Connections.Data;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using System;
using System.Windows.Input;
namespace PrideZa.SettingsUI.ViewModels
{
	public class ThicknessDialogViewModel : BindableBase
	{
		private string title;
		/// <summary>
		/// Passed on to every DefaultSizeHelper call, so the starting value and each step follow
		/// the same rounding.
		/// </summary>
		private readonly PreferredRounding myRounding;
		private double size;
		
		protected System.Windows.Data.IValueConverter sizeConverter;
		public string PropertyTitle
		{
			get => this.title;

			set => SetProperty(ref this.title, value, nameof(PropertyTitle));
		}
		
		public double Size
		{
			get => this.size;
			set => this.SetProperty(ref this.size, value, nameof(this.Size));
		}
		
		public ICommand IncreaseThicknessCommand { get; set; }

		public ICommand DecreaseThicknessCommand { get; set; }
		public ThicknessDialogViewModel(string title, PreferredRounding rounding)
		{
			this.PropertyTitle = title;
			this.myRounding = rounding;
			sizeConverter = new GALVENO.Common.UnitConverters.ThicknessUnitConverter();
			// The start value is computed before SetStep is called below, so it does not depend on
			// the step read from general settings.
			this.Size = this.GetDefaultWeldThickness();
			this.IncreaseThicknessCommand = new DelegateCommand(this.OnIncreaseThickness);
			this.DecreaseThicknessCommand = new DelegateCommand(this.OnDecreaseThickness);
			// SetStep is called on DefaultSizeHelper itself rather than on an instance; the step
			// is the WeldSize of ControllerIncrements under ApplicationUnits in GeneralSettings.
			DefaultSizeHelper.SetStep(Ioc.Default.GetRequiredService<IServiceProvider>().GetRequiredSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>().Fetch<ControllerIncrements>((Expression<Func<GeneralSettings, ControllerIncrements>>)(x => x.ApplicationUnits.ControllerIncrements)).WeldSize);
		}

		private void OnIncreaseThickness()
		{
			// Fillet is always used as the weld type code, whatever weld the dialog is opened for.
			this.Size = DefaultSizeHelper.IncreaseThickness(this.Size, WeldTypeCode.Fillet, this.myRounding);
		}

		private void OnDecreaseThickness()
		{
			this.Size = DefaultSizeHelper.DecreaseThickness(this.Size, WeldTypeCode.Fillet, this.myRounding);
		}

		private double GetDefaultWeldThickness()
		{
			return DefaultSizeHelper.GetClosestDefaultSize(0.005, this.myRounding);
		}
	}
}
