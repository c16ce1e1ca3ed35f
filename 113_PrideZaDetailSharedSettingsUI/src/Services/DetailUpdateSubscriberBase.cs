/*
 * Base for the single-callback update subscribers. It pairs an abstract Subscribe with an
 * Unsubscribe that removes all recorded handles.
 */
using System;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Services;

public abstract class DetailUpdateSubscriberBase<TRoot>
	: SubscriberBase<TRoot>,
		IDetailUpdateSubscriber
	where TRoot : IRoot, new()
{
	public abstract void Subscribe(Action settingsChangedAction);

	protected DetailUpdateSubscriberBase(ISettings<TRoot> settingsAccessor)
		: base(settingsAccessor)
	{
	}

	public virtual void Unsubscribe()
	{
		// Empties the handle list, so calling Unsubscribe twice is harmless and Subscribe may
		// follow it.
		UnsubscribeAll();
	}
}
