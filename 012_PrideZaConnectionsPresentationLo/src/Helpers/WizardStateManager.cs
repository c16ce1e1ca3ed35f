/*
 * Persists and restores the connection wizard's selections through the application settings. Save
 * gathers the selected design item id, geometry definition name, cross-section members and
 * design-set flags into one WizardState and writes the settings to storage. Each Restore overload
 * later applies its own part to one view model. The restores find selections again by id or name
 * and do nothing when nothing was saved or the item no longer exists. They log any exception as a
 * warning instead of throwing, whereas Save lets exceptions propagate.
 */
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using PrideZa.Diagnostics;
using System;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
	internal class WizardStateManager : IWizardStateManager, IWizardStateSave, IWizardStateRestore
	{
		public void Restore(IDesignItemCollectionViewModel designItems)
		{
			try
			{
				var state = Properties.Settings.Default.WizardState;
				// Without a saved id there is nothing to match, and an id not found among the
				// current items leaves the selection untouched.
				if (state == null || !state.SelectedDesignItem.HasValue)
					return;
				// Only items implementing IConnectionDesignItemViewModel are searched, and the
				// first one with an equal id is chosen.
				var item = designItems.CollectionView.OfType<IConnectionDesignItemViewModel>().FirstOrDefault(i => i.Id == state.SelectedDesignItem);
				if (item == null)
					return;
				designItems.SelectedItem = item;
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("Failed to restore wizard state - designItems", ex);
			}
		}

		public void Restore(IGeometryDefinitionsViewModel geometryDefinitions)
		{
			try
			{
				var state = Properties.Settings.Default.WizardState;
				if (state == null || state.SelectedGeometryDefinition == null)
					return;
				
				// Rows is flattened so the definition is matched by name across all rows, the same
				// name that Save stores.
				var item = geometryDefinitions.Rows.SelectMany(r => r).FirstOrDefault(i => i.Name == state.SelectedGeometryDefinition);
				if (item == null)
					return;
				geometryDefinitions.SelectedGeometryDefinition = item;
			}
			catch (System.Exception ex)
			{
				ideaLogger.LogWarning("Failed to restore wizard state - geometryDefinitions", ex);
			}
		}

		public void Restore(ICrossSectionsSelectionViewModel crossSectionsSelection)
		{
			try
			{
				var state = Properties.Settings.Default.WizardState;
				if (state == null)
					return;

				// Both members are assigned as saved, so null saved values clear the current
				// selection.
				crossSectionsSelection.BearingMember = state.SelectedBearingMember;
				crossSectionsSelection.ConnectedMember = state.SelectedConnectedMember;
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("Failed to restore wizard state - crossSectionsSelection", ex);
			}
		}

		public void Restore(IDesignSetSelectionViewModel designSetSelection)
		{
			try
			{
				var state = Properties.Settings.Default.WizardState;
				if (state == null)
					return;

				designSetSelection.IsPredefinedSelected = state.IsPredefinedSelected;
				designSetSelection.IsCompanySelected = state.IsCompanySelected;
				designSetSelection.IsPersonalSelected = state.IsPersonalSelected;
			}
			catch (Exception ex)
			{
				ideaLogger.LogWarning("Failed to restore wizard state - designSetSelection", ex);
			}
		}

		public void Save(
			IDesignItemCollectionViewModel designItems,
			IGeometryDefinitionsViewModel geometryDefinitions,
			ICrossSectionsSelectionViewModel crossSectionsSelection,
			IDesignSetSelectionViewModel designSetSelection)
		{
			var wizardState = new WizardState
			{
				SelectedGeometryDefinition = geometryDefinitions.SelectedGeometryDefinition?.Name,
				SelectedDesignItem = designItems.SelectedItem?.Id,
				SelectedBearingMember = crossSectionsSelection.BearingMember,
				SelectedConnectedMember = crossSectionsSelection.ConnectedMember,
				IsPredefinedSelected = designSetSelection.IsPredefinedSelected,
				IsCompanySelected = designSetSelection.IsCompanySelected,
				IsPersonalSelected = designSetSelection.IsPersonalSelected,
			};

			Properties.Settings.Default.WizardState = wizardState;
			// Without this call the new state would not be written to storage and would not carry
			// over to a later session.
			Properties.Settings.Default.Save();
		}

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("presentationlogic.helpers.wizardstatemanager", LoggerCreationOptions.Standalone);
	}
}
