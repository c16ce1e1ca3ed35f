/*
 * Registers one callback against the whole EN settings root and removes it through the base class
 * Unsubscribe.
 */
using System;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings;

namespace PrideZa.DetailSharedSettings.UI.Services;

public sealed class DetailEnUpdateSubscriber : DetailUpdateSubscriberBase<DetailEN>,
	IDetailUpdateSubscriber
{
	public DetailEnUpdateSubscriber(
		ISettings<DetailEN> detailEnSettingsAccessor)
		: base(detailEnSettingsAccessor)
	{
	}

	public override void Subscribe(Action settingsChangedAction)
	{
		Subscribe(root => root, settingsChangedAction);
	}
}
