/*
 * Tracks subscriptions made on one settings accessor. Each Subscribe creates a fresh Guid, stores
 * it and registers the call chain and action under it. UnsubscribeAll removes every stored handle
 * from the accessor and from the list, leaving the object ready to subscribe again.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Services;

public abstract class SubscriberBase<TRoot> where TRoot : IRoot, new()
{
	/// <summary>
	/// This is only an initial list capacity. The EN subscriber registers 14 paths and the ACI one
	/// 13, so both fit without the list growing.
	/// </summary>
	private const int DefaultSubscriptionHandleListCapacity = 15;

	private readonly ISettings<TRoot> settingsAccessor;

	private readonly List<Guid> subscriptionHandles;

	protected SubscriberBase(ISettings<TRoot> settingsAccessor)
		: this(settingsAccessor, DefaultSubscriptionHandleListCapacity)
	{
	}

	protected SubscriberBase(ISettings<TRoot> settingsAccessor,
		int expectedNumberOfSubscriptions)
	{
		this.settingsAccessor = settingsAccessor;
		subscriptionHandles = new List<Guid>(expectedNumberOfSubscriptions);
	}

	protected void Subscribe<T>(Expression<Func<TRoot, T>> callChain, Action action)
	{
		// Each registration gets a new Guid, so identical call chains and actions are stored as
		// separate subscriptions.
		var key = Guid.NewGuid();
		subscriptionHandles.Add(key);
		settingsAccessor.Subscribe(callChain, action, key);
	}

	protected void UnsubscribeAll()
	{
		// Walking backwards lets RemoveAt take the last element without shifting the rest. A
		// handle is removed only after its Unsubscribe call returns, so if that call throws, the
		// remaining handles stay in the list.
		for (var i = subscriptionHandles.Count - 1; i >= 0; i--)
		{
			settingsAccessor.Unsubscribe(subscriptionHandles[i]);
			subscriptionHandles.RemoveAt(i);
		}
	}
}
