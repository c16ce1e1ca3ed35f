/*
 * A TabControl that builds its own tabs from a CssSelectorDialogFilter. Setting Filter adds one
 * tab for each enabled section family, and each tab holds a wrap panel of image buttons taken from
 * CssDialogData. Every button is bound to the control's Command and passes its button id as the
 * command parameter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	public class CssTabControl : TabControl
	{
		public static readonly DependencyProperty CommandProperty =
			DependencyProperty.Register(
				"Command",
				typeof(ICommand),
				typeof(CssTabControl));

		/// <summary>
		/// Tabs are built only from this property's change callback.
		/// </summary>
		public static readonly DependencyProperty FilterProperty =
			DependencyProperty.Register(
				"Filter",
				typeof(CssSelectorDialogFilter),
				typeof(CssTabControl),
				new PropertyMetadata(OnFilterChanged));

		public ICommand Command
		{
			get => GetValue(CommandProperty) as ICommand;
			set => SetValue(CommandProperty, value);
		}

		public CssSelectorDialogFilter Filter
		{
			get => GetValue(FilterProperty) as CssSelectorDialogFilter;
			set => SetValue(FilterProperty, value);
		}

		/// <summary>
		/// Each run appends tabs to Items, and tabs from an earlier Filter value are not removed
		/// here.
		/// </summary>
		private void InitializeControl()
		{
			foreach (var tab in GetTabs())
			{
				var items = Items;
				var item = new TabItem()
				{
					Header = tab.Header,
					Content = CreateTabContent(tab.Tab),
					Tag = tab.Tab,
				};
				items.Add(item);
			}
		}

		/// <summary>
		/// Tabs come out in the fixed order below, whatever order the filter flags are set in, and
		/// a null Filter yields none. For example, with only SteelRolled and Timber set, two tabs
		/// result, with SteelRolled first.
		/// </summary>
		private IEnumerable<CssDialogTab> GetTabs()
		{
			var filter = Filter;
			if (filter == null)
				yield break;

			if (filter.ConcreteBasic)
				yield return GetTab(CssDialogTabs.ConcreteBasic);
			if (filter.ConcreteAdvanced)
				yield return GetTab(CssDialogTabs.ConcreteAdvanced);
			if (filter.SteelRolled)
				yield return GetTab(CssDialogTabs.SteelRolled);
			if (filter.SteelWeldedComposed)
				yield return GetTab(CssDialogTabs.SteelWeldedComposed);
			if (filter.ColdFormed)
				yield return GetTab(CssDialogTabs.ColdFormed);
			if (filter.Composite)
				yield return GetTab(CssDialogTabs.Composite);
			if (filter.DRD)
				yield return GetTab(CssDialogTabs.DRD);
			if (filter.Timber)
				yield return GetTab(CssDialogTabs.Timber);
		}

		private static CssDialogTab GetTab(CssDialogTabs tab)
		{
			// Single throws unless CssDialogData.Tabs holds exactly one entry for this tab kind.
			return CssDialogData.Tabs.Single(x => x.Tab == tab);
		}

		private FrameworkElement CreateTabContent(CssDialogTabs tab)
		{
			var panel = new WrapPanel()
			{
				MaxWidth = 650
			};

			var buttons = CssDialogData.Buttons.Where(x => x.Tab == tab);
			foreach (var buttonData in buttons)
			{
				// The general steel section button is dropped only when a Filter is set and
				// GeneralCss is off.
				if (buttonData.Id == PrideZa.UserMprl.CssData.ShapeSteelGcss.Id
					&& Filter != null && !Filter.GeneralCss)
					continue;

				var button = new Button()
				{
					Uid = buttonData.AutomationId,
					CommandParameter = buttonData.Id,
					Content = new Border()
					{
						Child = new Image()
						{
							Source = BitmapFrame.Create(new System.Uri($"pack://application:,,,/SyneLin.WsLibCssClient;component/Images/{buttonData.Image}")),
						}
					},
				};
				ToolTipService.SetToolTip(button, buttonData.ToolTip);
				// Binding to this control's Command, rather than copying its value, lets the
				// buttons follow a Command that is set after the tabs are built.
				var binding = new Binding(nameof(Command))
				{
					Source = this
				};
				button.SetBinding(Button.CommandProperty, binding);
				panel.Children.Add(button);
			}

			return panel;
		}

		private static void OnFilterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is not CssTabControl control)
				return;

			control.InitializeControl();
		}
	}
}
