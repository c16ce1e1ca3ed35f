/*
 * Builds the list of cross-section table groups shown by the shape dialog. Tables come from the
 * MPRL library, from the user's custom database, or both, depending on the shape's source flags.
 * Each group is marked favorite when its name appears in the favorites setting. The list is loaded
 * once and reused until SetUninitialized lowers the flag, and CanOpenShapeDialog and
 * ShapeDialogValues read whatever the last load produced. The class also reads the weld size
 * indication method from project settings for a given design code.
 */
using SyneLin.Controls.Controls.SteelmanDesigner;
using SyneLin.WsBase.Properties;
using SyneLin.WsLibCssClient.Mprl;
using SyneLin.WsLibCssService;
using PrideZa.Diagnostics;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.SharedSettings.Providers;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Infrastructure.Entities;
using PrideZa.Translation;
using MprlModelXml;
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Xml;
using System.Xml.XPath;

namespace PrideZa.LibItemsInProjectEditor.Models;

public class CssDialogShapesLibrary
{
	private static readonly IIdeaLogger _ideaLogger = IdeaDiagnostics.GetLogger("csseditor.cssdialogshapeslibrary");
	/// <summary>
	/// Set only after both sources finish loading, so a load that throws leaves it false and the
	/// next call clears the list and retries.
	/// </summary>
	private bool _isInitialized;
	/// <summary>
	/// The one output list filled by GetMprlData and GetUserData; ShapeDialogValues exposes this
	/// same instance, so callers see it change on reload.
	/// </summary>
	private readonly List<CssShapeDialogValue> _shapeDialogValues;
	private readonly IUserMprlDatabaseService _userMprlService;

	/// <summary>
	/// True when at least one group is loaded; SetUninitialized does not clear the list, so this
	/// still reflects the previous load until the next initialization.
	/// </summary>
	public bool CanOpenShapeDialog
	{
		get
		{
			_ideaLogger.LogDebug("CssDialogShapesLibrary CanOpenShapeDialog " + _shapeDialogValues.Any());
			return _shapeDialogValues.Any();
		}
	}
	public IEnumerable<CssShapeDialogValue> ShapeDialogValues => _shapeDialogValues;
	public CssDialogShapesLibrary(IUserMprlDatabaseService mprlService)
	{
		_userMprlService = mprlService;
		_shapeDialogValues = new List<CssShapeDialogValue>();

		_ideaLogger.LogDebug($"CssDialogShapesLibrary INIT _isInitialized {_isInitialized}");
	}

	/// <summary>
	/// Returns whether any group is available. With flags Mprl and Custom, MPRL groups come first,
	/// then custom groups; with neither flag the list stays empty, false is returned, and the
	/// library is still marked initialized.
	/// </summary>
	public async Task<bool> InitializeShapeDialogValues(ShapeControlValue shape)
	{
		_ideaLogger.LogDebug($"InitializeShapeDialogValues _isInitialized {_isInitialized}");
		if (!_isInitialized)
		{
			_ideaLogger.LogDebug($"InitializeShapeDialogValues _shapeDialogValues clean");
			_shapeDialogValues.Clear();
			var favorites = GetFavoritesCss();

			if (shape.DialogInputs.Source.HasFlag(CssShapeSource.Mprl))
			{
				GetMprlData(shape, favorites, _shapeDialogValues);
			}

			if (shape.DialogInputs.Source.HasFlag(CssShapeSource.Custom))
			{
				await GetUserData(shape, favorites, _shapeDialogValues);
			}
			_ideaLogger.LogDebug($"InitializeShapeDialogValues _isInitialized set to true");
			_isInitialized = true;
		}
		else
		{
			_ideaLogger.LogDebug("InitializeShapeDialogValues skipped");
		}

		_ideaLogger.LogDebug($"InitializeShapeDialogValues return {_shapeDialogValues.Any()}");
		return _shapeDialogValues.Any();
	}

	/// <summary>
	/// Only lowers the flag; the existing list is kept until the next InitializeShapeDialogValues
	/// call clears it.
	/// </summary>
	public void SetUninitialized()
	{
		_ideaLogger.LogDebug("SetUninitialized _isInitialized set false");
		_isInitialized = false;
	}

	/// <summary>
	/// Picks the settings model matching the design code and reads its weld size indication method;
	/// both EN10025 editions share the EN model, and any other code type throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public GALVENO.ApplicationSettings.PreDesign.WeldSizeType GetWeldSizeType(SharedSettings.Providers.ISharedSettingsProvider projectSettingsProvider, CodeType codeType)
	{
		return codeType switch
		{
			CodeType.AISC => projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelUS, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelUSFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			CodeType.AISC_15 => projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelAUS, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelAUSFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			CodeType.CHN_GB50017_2003 => projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelCHN, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelCHNFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			CodeType.CAN => projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelCAN, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelCANFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			CodeType.HKG => projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelHKG, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelHKGFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			CodeType.IND => projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelIND, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelINDFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			CodeType.RUS => projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelRU, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelRUFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			CodeType.EN10025_2004 or CodeType.EN10025_2019 =>
				projectSettingsProvider.GetSettingsAccessor<PrideZa.ConnectionBasicTypes.SharedSettings.Models.SteelEN, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelENFactoryProvider>().Fetch(x => x.Design.General.General.WeldSizeIndicationMethod),
			_ => throw new ArgumentOutOfRangeException(nameof(codeType), $"Unexpected code type: {codeType}"),
		};
	}

	/// <summary>
	/// Each table returned for the custom shape guid becomes one group, with one entry per cross
	/// section referenced by its name and id through a custom reference.
	/// </summary>
	private async Task GetUserData(ShapeControlValue shape, List<string> favorites, List<CssShapeDialogValue> dialogValues)
	{
		Dictionary<Table, List<CrossSection>> tablesCss = await _userMprlService.CssQueryService.GetAllAndTables(shape.DialogInputs.CustomShapeGuid);

		_ideaLogger.LogDebug($"GetUserData tableCsss num of Keys {tablesCss.Keys.Count}");
		foreach (KeyValuePair<Table, List<CrossSection>> kvp in tablesCss)
		{
			List<CssShapeDialogValue2> values = kvp.Value.Select(x =>
			{
				return new PrideZa.CssDialogService.Models.CssRefNamed(x.Name, new PrideZa.CssDialogService.Models.CssRef.Custom(x.Id, false));
			}).Select(x =>
			{
				return new CssShapeDialogValue2(x);
			}).ToList();

			_ideaLogger.LogTrace("GetUserData dialogValues add " + kvp.Key.Name);
			// The favorite match is exact and case-sensitive on the table name.
			dialogValues.Add(new CssShapeDialogValue(kvp.Key.Name, CssShapeDialogValue.Sources.Custom, values) { IsFavorite = favorites.Contains(kvp.Key.Name) });
		}
	}

	/// <summary>
	/// A null or empty form code ends the method without adding groups. Otherwise each table
	/// matching the form code becomes a group whose entries reference the table id and each
	/// element's first tuple item.
	/// </summary>
	private static void GetMprlData(ShapeControlValue shape, List<string> favorites, List<CssShapeDialogValue> dialogValues)
	{
		_ideaLogger.LogDebug($"shape dialog inputs source: {shape.DialogInputs.Source} " +
											$"custom shape guid: {shape.DialogInputs.CustomShapeGuid} " +
											$"form code: {shape.DialogInputs.FormCode}");

		_ideaLogger.LogDebug($"shape puts value name: {shape.Value?.Name}name: {shape.Value?.Ref}");

		if (string.IsNullOrEmpty(shape.DialogInputs.FormCode))
		{
			_ideaLogger.LogInformation("shape dialog inputs form code is null " + shape.DialogInputs.FormCode);
			return;
		}

		using IDalMprl service = new DalMprl();
		// The query is the form code with a leading pipe character; a null table result is only
		// logged.
		service.GetCssTables($"|{shape.DialogInputs.FormCode}", tables =>
				{
					if (tables != null)
					{
						foreach (MprlTableInfo table in tables)
						{
							List<CssShapeDialogValue2> values = new();
							// values starts empty and is replaced by the callback's mapped list,
							// so the group holds whatever elements the callback supplied before
							// the group is built.
							service.GetElements2(table.Id, (elements) =>
							{
								values = elements.Select(x =>
										{
											return new PrideZa.CssDialogService.Models.CssRefNamed(new PrideZa.CssDialogService.Models.CssRef.Mprl(table.Id, x.Item1));
										}).Select(x =>
										{
											return new CssShapeDialogValue2(x);
										}).ToList();
							});

							_ideaLogger.LogInformation($"GetCssTables callback tables elements {values.Count}");
							var dialogValue = new CssShapeDialogValue(table.Name, CssShapeDialogValue.Sources.Mprl, values) { IsFavorite = favorites.Contains(table.Name) };

							dialogValues.Add(dialogValue);
						}

						_ideaLogger.LogInformation($"GetCssTables prepared dialogValues {dialogValues.Count}");
					}
					else
					{
						_ideaLogger.LogInformation("GetCssTables tables are null");
					}
				});
	}

	/// <summary>
	/// Collects the name attribute of every css element at any depth of the favorites XML and keeps
	/// duplicates; LoadXml throws if the setting is not well-formed XML, and that exception leaves
	/// InitializeShapeDialogValues.
	/// </summary>
	private static List<string> GetFavoritesCss()
	{
		List<string> names = new();

		// Create an XML document object.
		XmlDocument xmlDoc = new();

		// Load the XML document from the favorites setting.
		string file = SharedAppSettings.Default.FavoritesCrossSections;
		xmlDoc.LoadXml(file);

		// Select the nodes with the name css in the document.
		foreach (XmlElement node in xmlDoc.SelectNodes("//css"))
		{
			// Get the value of the name attribute of the node.
			string name = node.GetAttribute("name");

			names.Add(name);
		}
		return names;
	}
}

/// <summary>
/// Wraps one named cross-section reference; as a record it compares by that reference, and Name
/// forwards to it.
/// </summary>
public record class CssShapeDialogValue2(PrideZa.CssDialogService.Models.CssRefNamed Value)
{
	public string Name => Value.Name;
}

/// <summary>
/// One table group in the dialog: its name, whether it came from MPRL or the custom database, its
/// entries, and a settable favorite mark.
/// </summary>
public class CssShapeDialogValue
{
	public CssShapeDialogValue(string name, Sources source, System.Collections.Generic.List<CssShapeDialogValue2> values)
	{
		this.Name = name;
		this.Source = source;
		this.Values = values;
	}
	public string Name { get; }

	public Sources Source { get; }

	public System.Collections.Generic.List<CssShapeDialogValue2> Values { get; }

	public bool IsFavorite { get; set; }

	public enum Sources
	{
		Mprl,
		Custom
	}
}
