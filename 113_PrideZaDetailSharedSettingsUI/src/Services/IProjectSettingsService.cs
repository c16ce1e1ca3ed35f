using System;
using System.Collections.Generic;
using SyneLin.WsLibCssService;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings.Models;

namespace PrideZa.DetailSharedSettings.UI.Services;

/// <summary>
/// The detail project settings of a project (EN, ACI and the code-independent ones) and the
/// subscribers that follow their changes per design code.
/// </summary>
public interface IProjectSettingsService
{
	DetailEN DetailEnReadOnly { get; }

	DetailACI DetailAciReadOnly { get; }

	DetailDefault DetailDefaultReadOnly { get; }

	string ProjectName { get; set; }

	string ProjectNumber { get; set; }

	string ProjectAuthor { get; set; }

	string ProjectDescription { get; set; }

	DateTime ProjectDate { get; set; }

	IDetailResultsClearSubscriber GetDetailResultsClearSubscriber(CodeType designCode);

	IDetailUpdateSubscriber GetDetailSetupUpdateSubscriber(CodeType designCode);

	IDetailUpdateSubscriber GetDetailReportClearSubscriber(CodeType designCode);

	void InitializeSettings(Dictionary<Key, object> projectSettings, CodeType designCode);
}
