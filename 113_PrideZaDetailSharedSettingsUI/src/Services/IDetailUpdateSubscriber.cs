using System;

namespace PrideZa.DetailSharedSettings.UI.Services;

/// <summary>
/// Tells its owner of any change of the settings of a code.
/// </summary>
public interface IDetailUpdateSubscriber
{
	void Subscribe(Action settingsChangedAction);

	void Unsubscribe();
}
