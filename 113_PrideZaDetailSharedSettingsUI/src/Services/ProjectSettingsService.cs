/*
 * Central access point for project settings across EN, ACI and the default root. The constructor
 * builds three accessors through ProjectSettingsAccessorFactory and keeps the provider's in-memory
 * store. The read-only properties fetch whole roots. The project identification properties read
 * from the default accessor and write into the in-memory provider. InitializeSettings swaps in a
 * project's dictionary and then pushes the selected code's settings into it. The subscriber
 * factories hand out a new subscriber bound to the matching accessor on each call.
 */
using System;
using System.Collections.Generic;
using SyneLin.WsLibCssService;

using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.Diagnostics;

namespace PrideZa.DetailSharedSettings.UI.Services;

public class ProjectSettingsService : IProjectSettingsService
{
	private static readonly IIdeaLogger ideaLogger =
		IdeaDiagnostics.GetLogger("detail.drdplugin.services.projectsettingsservice", default);

	/// <summary>
	/// All project identification writes go to this provider, so they land in the dictionary most
	/// recently given to InitializeSettings.
	/// </summary>
	private readonly InMemoryProvider inMemoryProvider;

	private readonly ISettings<DetailEN> detailEnSettingsAccessor;
	
	private readonly ISettings<DetailACI> detailAciSettingsAccessor;
	
	private readonly ISettings<DetailDefault> detailDefaultSettingsAccessor;

	/// <summary>
	/// Evaluated on each access; nothing is cached in this class.
	/// </summary>
	public DetailEN DetailEnReadOnly => detailEnSettingsAccessor.Fetch(root => root);

	public DetailACI DetailAciReadOnly => detailAciSettingsAccessor.Fetch(root => root);

	public DetailDefault DetailDefaultReadOnly => detailDefaultSettingsAccessor.Fetch(root => root);

	/// <summary>
	/// Each project identification property reads through the default accessor and writes to the
	/// in-memory provider, so a read after a write returns whatever the accessor resolves across
	/// its providers.
	/// </summary>
	public string ProjectName
	{
		get => detailDefaultSettingsAccessor.Fetch(x => x.ProjectIdentification.ProjectName);
		set => detailDefaultSettingsAccessor.Write(x => x.ProjectIdentification.ProjectName, value, inMemoryProvider);
	}

	public string ProjectNumber 
	{
		get => detailDefaultSettingsAccessor.Fetch(x => x.ProjectIdentification.ProjectNumber);
		set => detailDefaultSettingsAccessor.Write(x => x.ProjectIdentification.ProjectNumber, value, inMemoryProvider);
	}

	public string ProjectAuthor 
	{
		get => detailDefaultSettingsAccessor.Fetch(x => x.ProjectIdentification.ProjectAuthor);
		set => detailDefaultSettingsAccessor.Write(x => x.ProjectIdentification.ProjectAuthor, value, inMemoryProvider);
	}

	public string ProjectDescription 
	{
		get => detailDefaultSettingsAccessor.Fetch(x => x.ProjectIdentification.ProjectDescription);
		set => detailDefaultSettingsAccessor.Write(x => x.ProjectIdentification.ProjectDescription, value, inMemoryProvider);
	}

	public DateTime ProjectDate 
	{
		get => detailDefaultSettingsAccessor.Fetch(x => x.ProjectIdentification.ProjectDate);
		set => detailDefaultSettingsAccessor.Write(x => x.ProjectIdentification.ProjectDate, value, inMemoryProvider); 
	}

	public ProjectSettingsService(ISharedSettingsProvider settingsProvider)
	{
		var settingsAccessorFactory =
			new ProjectSettingsAccessorFactory(settingsProvider);

		detailEnSettingsAccessor = settingsAccessorFactory
			.CreateEnSettingsAccessor();

		detailAciSettingsAccessor = settingsAccessorFactory
			.CreateAciSettingsAccessor();

		detailDefaultSettingsAccessor = settingsAccessorFactory
			.CreateDefaultSettingsAccessor();

		// Taken from the same settings provider the accessors were built from, so writes through
		// it reach the store those accessors read.
		inMemoryProvider = settingsProvider.GetInMemoryProvider();
	}

	/// <summary>
	/// Only the accessor for the chosen code is written; the default root is not written here.
	/// </summary>
	private void WriteAllSettingsToInMemoryProvider(CodeType designCode)
	{
		switch (designCode)
		{
		case CodeType.EN1992_1_1_2004:
			detailEnSettingsAccessor.WriteAllSettingsToInMemoryProvider();
			break;
		case CodeType.ACI_318_19:
			detailAciSettingsAccessor.WriteAllSettingsToInMemoryProvider();
			break;
		default:
			throw new NotSupportedException("Invalid design code");
		}
	}

	/// <summary>
	/// Returns a new subscriber on each call. The caller owns it and should call Unsubscribe on it,
	/// because its registrations live on the shared accessor.
	/// </summary>
	public IDetailResultsClearSubscriber GetDetailResultsClearSubscriber(CodeType designCode)
	{
		IDetailResultsClearSubscriber subscriber;
		switch (designCode)
		{
		case CodeType.EN1992_1_1_2004:
			subscriber = new DetailEnResultsClearSubscriber(detailEnSettingsAccessor);
			break;
		case CodeType.ACI_318_19:
			subscriber = new DetailAciResultsClearSubscriber(detailAciSettingsAccessor);
			break;
		default:
			throw new NotSupportedException("Invalid design code");
		}

		return subscriber;
	}

	public IDetailUpdateSubscriber GetDetailSetupUpdateSubscriber(CodeType designCode)
	{
		IDetailUpdateSubscriber subscriber;
		switch (designCode)
		{
		case CodeType.EN1992_1_1_2004:
			subscriber = new DetailEnUpdateSubscriber(detailEnSettingsAccessor);
			break;
		case CodeType.ACI_318_19:
			subscriber = new DetailAciUpdateSubscriber(detailAciSettingsAccessor);
			break;
		default:
			throw new NotSupportedException("Invalid design code");
		}

		return subscriber;
	}
	
	/// <summary>
	/// Builds the same subscriber types as GetDetailSetupUpdateSubscriber, so report clearing also
	/// reacts to any change in the whole root.
	/// </summary>
	public IDetailUpdateSubscriber GetDetailReportClearSubscriber(CodeType designCode)
	{
		IDetailUpdateSubscriber subscriber;
		switch (designCode)
		{
		case CodeType.EN1992_1_1_2004:
			subscriber = new DetailEnUpdateSubscriber(detailEnSettingsAccessor);
			break;
		case CodeType.ACI_318_19:
			subscriber = new DetailAciUpdateSubscriber(detailAciSettingsAccessor);
			break;
		default:
			throw new NotSupportedException("Invalid design code");
		}

		return subscriber;
	}

	/// <summary>
	/// Order matters: the dictionary must be assigned first so the following write fills the new
	/// project store. An unsupported code throws only after the dictionary has already been
	/// replaced.
	/// </summary>
	public void InitializeSettings(
		Dictionary<Key, object> projectSettings,
		CodeType designCode)
	{
		inMemoryProvider.SharedSettings = projectSettings;

		WriteAllSettingsToInMemoryProvider(designCode);
	}
}
