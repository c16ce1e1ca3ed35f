using System;

namespace PrideZa.DetailSharedSettings.UI.Services;

/// <summary>
/// Tells its owner when a setting that the calculation results or the optimization results rest on
/// has changed, so that those results can be cleared.
/// </summary>
public interface IDetailResultsClearSubscriber
{
	void Subscribe(Action calculationSettingsChangedAction, Action optimizationSettingsChangedAction);

	void Unsubscribe();
}
