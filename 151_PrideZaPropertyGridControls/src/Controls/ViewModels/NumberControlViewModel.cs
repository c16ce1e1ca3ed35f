/*
 * Outer presenter for a numeric property that hosts a stepping inner editor. For each state it
 * runs the shared presenter handling, appends the unit symbol in brackets to DisplayName when one
 * is given, and then passes the same state to InnerControl.
 */
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Common.NumericSteps;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Controls.Controls.Views;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.PropertyGrid.Toolkit.Units;
using LanguageExt;
using System.Windows;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels
{
	public partial class NumberControlViewModel<T> : StandardPropertyPresenterViewModel<T> where T : struct
	{
		public NumberControlInnerViewModelWSteps<T> InnerControl { get; }

		protected override void OnStateChanged(PropertyPresenterState<T> state)
		{
			// When the shared handling declines the state, neither the name nor the inner editor
			// is updated.
			if (!OnStateChangedInternal(state))
			{
				return;
			}

			if (state.Parameters.TryGet<string>(UnitParameters.UnitSymbol, out var unitSymbol))
			{
				DisplayName = $"{DisplayName} [{unitSymbol}]";
			}

			InnerControl.OnStateChanged(state);
		}
	}
}
