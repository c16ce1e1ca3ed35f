/*
 * Registers one callback against the whole ACI settings root and removes it again through the base
 * class Unsubscribe.
 */
using System;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings;

namespace PrideZa.DetailSharedSettings.UI.Services;

public sealed class DetailAciUpdateSubscriber : DetailUpdateSubscriberBase<DetailACI>,
	IDetailUpdateSubscriber
{
	public DetailAciUpdateSubscriber(
		ISettings<DetailACI> detailEnSettingsAccessor)
		: base(detailEnSettingsAccessor)
	{
	}

	public override void Subscribe(Action settingsChangedAction)
	{
		// The call chain returns the root itself, so this single registration targets the whole
		// object rather than one section.
		Subscribe(root => root, settingsChangedAction);
	}
}
