/*
 * Runs the flow for saving a cross-section to the user database: it proposes a free name, loads
 * the tables of the shape, opens the save dialog, and on OK stores a new record and hands it to
 * the caller. The dialog receives callbacks into this class for name checks and for opening a
 * nested dialog that creates a table. One validation cache is shared by all these steps and is
 * cleared at the start of each save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using SyneLin.WsLibCssClient.Mprl;
using SyneLin.MprlClient;
using Prism.Services.Dialogs;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Infrastructure.Entities;
using PrideZa.LibItemsInProjectEditor.Conversion;
using PrideZa.Diagnostics.Checks;
using MprlM = SyneLin.MprlModel;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
  /// <summary>
  /// Class providing service for showing dialog for setting name
  /// and css table of css for mprl database
  /// </summary>
	public class MPRLSaveCssDialogService
  {
		#region Private Fields

		private readonly IUserMprlDatabaseService _userMprlDatabaseService;
    private readonly IDialogService _dialogService;
    private readonly CachedCssValidationService _validationService;

		#endregion Private Fields

		#region Class Methods

		/// <summary>
		/// Creates new instance of Class
		/// </summary>
		/// <param name="userMprlDatabaseService"></param>
		/// <param name="dialogService"></param>
		public MPRLSaveCssDialogService(IUserMprlDatabaseService userMprlDatabaseService, IDialogService dialogService)
		{
			_userMprlDatabaseService = userMprlDatabaseService;
			_dialogService = dialogService;
			_validationService = new CachedCssValidationService(userMprlDatabaseService);
		}

		/// <summary>
		/// Shows the dialog for setting name and css table.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="model"></param>
		/// <param name="callback"></param>
		public void ShowCssNameTableDialog(string name, CssDialogService.Models.ICssModel model, Action<CrossSection> callback)
		{
			// Drops names cached for an earlier shape before any check for this one.
			_validationService.ClearCache();
			var shapeId = ShapeId.GetId(model.ShapeObj);
			var validName = GetNewCssName(model.ShapeObj, name);
			var tables = GetTables(shapeId).GetResultFromAwaiterOnNonUiThread();
			_dialogService.ShowDialog("MPRL_SaveCssDialog",
				new MPRLSaveCssDialogInputParameters(validName,
				tables,
				() => (ShowAddCssTableDialog(shapeId)),
				(string b) => _validationService.ValidateCssName(b, model.ShapeObj)),
				result =>
				{
					if (result.Result == ButtonResult.OK)
					{
						var mprlItem = new CrossSection()
						{
							Table = result.Parameters.GetValue<Table>("table"),
							Name = result.Parameters.GetValue<string>("name"),
							Shape = new Shape(model.ShapeObj),
							Parent = new CrossSectionRef()
						};
						mprlItem.Id = Guid.NewGuid();

						// The parent reference records either a library element (name and table
						// id) or a user cross-section id; with no parent or any other kind, it
						// stays empty.
						if (model.Parent?.Ref is CssDialogService.Models.CssRef.Mprl mprl)
						{
							mprlItem.Parent = new CrossSectionRef
							{
								MprlElementName = mprl.ElementName,
								MprlTableId = mprl.TableId
							};
						}
						else if (model.Parent?.Ref is CssDialogService.Models.CssRef.Custom custom)
						{
							mprlItem.Parent = new CrossSectionRef
							{
								UserCssId = custom.Id
							};
						}

						// Blocks until the Add task completes, so the callback receives the item
						// only after storage.
						_userMprlDatabaseService.CssRepository.Add(mprlItem).WaitOnNonUiThread();

						callback?.Invoke(mprlItem);
					}
				});
		}

		/// <summary>
		/// Returns the name if it is free, then the EditOf-prefixed form, and otherwise numbers the
		/// prefixed form one past the highest suffix among stored user names that start with it.
		/// </summary>
		private string GetNewCssName(ICssShape shape, string name)
		{
			if (_validationService.ValidateCssName(name, shape))
			{
				return name;
			}

			var editOfName = SyneLin.Properties.Resources.EditOf + " " + name;

			if (_validationService.ValidateCssName(editOfName, shape))
			{
				return editOfName;
			}

			// The prefix is escaped, so brackets or dots in a section name match literally.
			var regex = new Regex(Regex.Escape(editOfName) + " \\((\\d+)\\)");
			var names = _userMprlDatabaseService.CssRepository
				.GetAll()
				.GetResultOnNonUiThread()
				.Where(e => e.Name.StartsWith(editOfName))
				.Select(e => regex.IsMatch(e.Name) ? int.Parse(regex.Match(e.Name).Groups[1].Value) : 1);

			// Example: with P as the prefixed form, stored "P" and "P (3)" give 1 and 3, so the
			// result is "P (4)". Stored names that start with P but carry no suffix count as 1,
			// and with no stored match the default 1 yields "(2)".
			var max = names.DefaultIfEmpty(1).Max();

			return $"{editOfName} ({max + 1})";
		}

		private async Task<IEnumerable<Table>> GetTables(Guid shapeId)
		{
			var result = from t in await _userMprlDatabaseService.TableRepository.GetAll()
						 where t.ShapeId == shapeId
						 select t;

			return result;
		}

		/// <summary>
		/// Prism's ShowDialog is modal and runs the callback on close, so result is set before it
		/// is returned. It stays null on cancel, and the view model then adds nothing.
		/// </summary>
		private Table ShowAddCssTableDialog(Guid shapeId)
		{
			Table result = null;

			_dialogService.ShowDialog("MPRL_AddCssTableDialog",
				new MPRLAddCssTableDialogInputParameters(GetNewTableName(shapeId), (string e) => _validationService.ValidateTableName(e, shapeId)),
				e =>
				{
					if (e.Result == ButtonResult.OK)
					{
						result = CreateTable(e.Parameters.GetValue<string>("name"), shapeId);
					}
				});

			return result;
		}

		private Table CreateTable(string name, Guid shapeId)
		{
			var item = new Table()
			{
				Name = name,
				ShapeId = shapeId
			};
			item.Id = Guid.NewGuid();

			// Waits for storage so the table exists before the save dialog selects it.
			_userMprlDatabaseService.TableRepository.Add(item).WaitOnNonUiThread();

			return item;
		}

		/// <summary>
		/// Proposes the NewTable resource name, or that name numbered one past the highest stored
		/// suffix. For example, with N as that name, stored "N" and "N (2)" give "N (3)"; stored
		/// names starting with N but without a suffix count as 1.
		/// </summary>
		private string GetNewTableName(Guid shapeId)
		{
			var name = SyneLin.MprlClient.Properties.Resources.NewTable;

			if (_validationService.ValidateTableName(name, shapeId))
			{
				return name;
			}

			var regex = new Regex(name + " \\((\\d+)\\)");
			var existingNames =
					_userMprlDatabaseService.TableRepository
					.GetAll()
					.GetResultOnNonUiThread()
					.Where(e => e.Name.StartsWith(name));

			if (!existingNames.Any())
			{
				return name + " (2)";
			}

			var max = existingNames
				.Select(e => regex.IsMatch(e.Name) ? int.Parse(regex.Match(e.Name).Groups[1].Value) : 1)
				.Max();

			return $"{name} ({max + 1})";
		}

		#endregion Class Methods
	}
}
