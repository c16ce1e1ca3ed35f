/*
 * Reduces the non-persistent app state for each action. Setup and project-settings actions replace
 * one value on a shallow copy. Opening a project resets the results internal-force settings and
 * picks a default selected load. Any other action returns the same instance unchanged.
 */
using GALVENO.Results;
using GALVENO.StructModel.Loading;
using PrideZa.Store.Actions;
using PrideZa.Store.States;
using Redux;
using System;
using System.Collections.Immutable;
using System.Linq;

namespace PrideZa.Store.Reducers
{
	internal static class AppStateNotPersistentReducer
	{
		internal static AppStateNotPersistent Invoke(State newState, IAction action)
		{
			AppStateNotPersistent cs = newState.AppStateNotPersistent;

			switch (action)
			{
				case SetDrawingSetupAction a:
					// The assignment goes to the copy, so the instance held by newState keeps its
					// old setup.
					cs = cs.GetShallowCopy();
					cs.DrawingSetup = a.DrawingSetup;
					break;

				case SetLabelSetupAction a:
					cs = cs.GetShallowCopy();
					cs.LabelSetup = a.LabelSetup;
					break;

				case SetResultsDrawingSetupAction a:
					cs = cs.GetShallowCopy();
					cs.ResultsDrawingSetup = a.ResultsDrawingSetup;
					break;

				case OpenProjectAction _:
					{
						cs = cs.GetShallowCopy();
						cs.ResultsDrawingSetup.InternalForcesSettings = new GALVENO.UI.Results.InternalForcesSettings()
						{
							Component = InternalForces1D.AxialForce,
							Direction = InternalForceDirection.MaximumValue,
							DrawnLabel = LabelType.LabelMaxForces,
							Range = CheckResultsSettings.All,
							Scale = 1,
							Offset = 0,
							SelectedLoad = GetLoadForInternalForcesSettings(newState)
						};
						break;
					}

				case SetProjectSettingsAction a:
					cs = cs.GetShallowCopy();
					cs.ProjectSettingsCBT = a.ProjectSettingsCBT;
					// The view profile is taken from the project type of the incoming settings.
					cs.AppViewProfile = a.ProjectSettingsCBT.ProjectType;
					break;
			}

			return cs;
		}

		/// <summary>
		/// Returns the first LoadCases value, else the first CombiInputs value, else the first
		/// ResultClasses value. Only a null collection falls through to the next one, so an empty
		/// but non-null LoadCases yields null without trying the others.
		/// </summary>
		private static GALVENO.DataModel.IModelItem GetLoadForInternalForcesSettings(State state)
		{
			if (state.Storage?.LoadCases != null)
			{
				return state.Storage.LoadCases.Values.FirstOrDefault();
			}
			else if (state.Storage?.CombiInputs != null)
			{
				return state.Storage.CombiInputs.Values.FirstOrDefault();
			}
			else if (state.Storage?.ResultClasses != null)
			{
				return state.Storage.ResultClasses.Values.FirstOrDefault();
			}
			return null;
		}
	}
}
