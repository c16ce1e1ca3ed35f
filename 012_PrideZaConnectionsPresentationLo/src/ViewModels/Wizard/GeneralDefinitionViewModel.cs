/*
 * Describes one general geometry choice by its name, label and picture. It filters design items
 * with a predicate supplied by the caller.
 */
using System;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.ConnectionChecks.Service;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public class GeneralDefinitionViewModel : IGeometryDefinitionViewModel, IWizardFilter
	{
		private Func<IConDesignItem, bool> filterFunction;

		public byte[] Picture { get; }

		public string Name { get; }

		public string Label { get; }

		/// <summary>
		/// A general definition never carries a specific geometry, so this is always null.
		/// </summary>
		public IAddConnectionGeometry AddConnectionGeometry => null;

		public GeneralDefinitionViewModel(string name, string label, byte[] picture, Func<IConDesignItem, bool> filterFunction)
		{
			Name = name;
			Label = label;
			Picture = picture;
			this.filterFunction = filterFunction;
		}

		/// <summary>
		/// Passes the wrapped design item straight to the function given at construction.
		/// </summary>
		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			return filterFunction(itemViewModel.ConnectionDesignItem);
		}
	}
}
