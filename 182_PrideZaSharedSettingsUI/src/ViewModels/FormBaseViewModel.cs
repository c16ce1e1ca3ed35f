using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings.UI.ViewModels
{
	/// <summary>
	/// The form of one kind of settings shown in a settings window (FormView binds it).
	/// </summary>
	public abstract class FormBaseViewModel : ObservableRecipient
	{
	}

	/// <summary>
	/// The form of the settings tree <typeparamref name="TRoot"/>: the settings as the window
	/// shows them (unsaved changes over the stored ones), the metric and imperial defaults, and the
	/// property grid that edits them. A form names its categories; each can be exported or reset
	/// on its own.
	/// </summary>
	public abstract class FormBaseViewModel<TRoot> : FormBaseViewModel
		where TRoot : IRoot, new()
	{
		protected readonly ISettings<TRoot> settings;

		protected readonly ISettings<TRoot> metricFactorySettings;

		protected readonly ISettings<TRoot> imperialFactorySettings;

		protected readonly IPropertyGrid propertyGrid;

		protected readonly IKeyBuilder keyBuilder;

		protected readonly IValuesToObjectTreeConverter converter;

		protected readonly WindowUnsavedChangesProvider unsavedChangesProvider;

		protected readonly FileProvider fileProvider;

		protected readonly JsonProvider jsonProvider;

		protected FormBaseViewModel(
			ISettings<TRoot> settings,
			ISettings<TRoot> metricFactorySettings,
			ISettings<TRoot> imperialFactorySettings,
			IPropertyGrid propertyGrid,
			IKeyBuilder keyBuilder,
			IValuesToObjectTreeConverter converter,
			WindowUnsavedChangesProvider unsavedChangesProvider,
			FileProvider fileProvider,
			JsonProvider jsonProvider)
		{
			this.settings = settings;
			this.metricFactorySettings = metricFactorySettings;
			this.imperialFactorySettings = imperialFactorySettings;
			this.propertyGrid = propertyGrid;
			this.keyBuilder = keyBuilder;
			this.converter = converter;
			this.unsavedChangesProvider = unsavedChangesProvider;
			this.fileProvider = fileProvider;
			this.jsonProvider = jsonProvider;
		}

		/// <summary>
		/// The exporters of the form's categories by category name; a form without categories
		/// has none.
		/// </summary>
		protected virtual Dictionary<string, Func<string>> ExportCategory()
		{
			return new Dictionary<string, Func<string>>();
		}

		/// <summary>
		/// The resets of the form's categories by category name, each to the values of the given
		/// default tree; a form without categories has none.
		/// </summary>
		protected virtual Dictionary<string, Func<SortedSet<Key>>> ResetCategoryActions(TRoot tree, bool useMetricDefaults)
		{
			return new Dictionary<string, Func<SortedSet<Key>>>();
		}

		/// <summary>
		/// Puts the given subtree (of a default tree) in place of the window's values of the call
		/// chain, as unsaved changes; returns the keys it wrote.
		/// </summary>
		protected SortedSet<Key> ResetCategory<T>(T subtree, Expression<Func<TRoot, T>> callChain)
		{
			settings.Write(callChain, subtree, unsavedChangesProvider);
			return keyBuilder.BuildKeys(callChain);
		}

		/// <summary>
		/// The window's values of the call chain as JSON.
		/// </summary>
		protected string ExportSpecificSettingsSubtree<T>(Expression<Func<TRoot, T>> callChain)
		{
			settings.Write(callChain, settings.Fetch(callChain), jsonProvider);
			return jsonProvider.JsonContent;
		}

		/// <summary>
		/// The window's values of both call chains as one JSON.
		/// </summary>
		protected string ExportSpecificSettingsSubtree<T1, T2>(Expression<Func<TRoot, T1>> callChain1, Expression<Func<TRoot, T2>> callChain2)
		{
			// the JSON provider keeps only what is written last: both subtrees are gathered first
			var values = new InMemoryProvider();
			settings.Write(callChain1, settings.Fetch(callChain1), values);
			settings.Write(callChain2, settings.Fetch(callChain2), values);
			jsonProvider.Write(values.FetchAll());
			return jsonProvider.JsonContent;
		}
	}
}
