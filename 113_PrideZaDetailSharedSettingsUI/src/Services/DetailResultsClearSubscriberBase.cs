/*
 * Base for the results-clear subscribers. Subclasses choose which sections map to the calculation
 * or optimization callback, and Unsubscribe drops every handle they recorded.
 */
using System;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Services;

public abstract class DetailResultsClearSubscriberBase<TRoot>
	: SubscriberBase<TRoot>,
		IDetailResultsClearSubscriber
	where TRoot : IRoot, new()
{
	public abstract void Subscribe(Action calculationSettingsChangedAction,
		Action optimizationSettingsChangedAction);

	protected DetailResultsClearSubscriberBase(ISettings<TRoot> settingsAccessor)
		: base(settingsAccessor)
	{
	}

	public virtual void Unsubscribe()
	{
		// Removes every registration made through the base Subscribe, so the same instance can
		// subscribe again afterwards.
		UnsubscribeAll();
	}
}
