/*
 * Checks proposed cross-section and table names against names already stored, and keeps the
 * fetched name lists in memory so repeated checks while a user types do not query again.
 * Cross-section names come from the user CSS and GCSS repositories plus elements of library tables
 * for the shape's type. Table names are cached per shape id. ClearCache must run before checking
 * names for another shape, since the cross-section list is not keyed by shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyneLin.WsBasicTypes;
using SyneLin.WsLibCssClient.Mprl;
using SyneLin.WsLibCssService;
using PrideZa.Diagnostics.Checks;
using PrideZa.LibItemsInProjectEditor.Conversion;
using PrideZa.UserMprl;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	internal class CachedCssValidationService
  {
		#region Private Fields

		private readonly IUserMprlDatabaseService _userMprlDatabaseService;
		private readonly List<string> _usedCssNames;
		private readonly Dictionary<Guid, List<string>> _usedTableNames;

		#endregion Private Fields

		#region Class Methods

		public CachedCssValidationService(IUserMprlDatabaseService userMprlDatabaseService)
		{
			_userMprlDatabaseService = userMprlDatabaseService;
			_usedCssNames = new List<string>();
			_usedTableNames = new Dictionary<Guid, List<string>>();
		}

		public void ClearCache()
		{
			_usedCssNames.Clear();
			_usedTableNames.Clear();
		}

		/// <summary>
		/// Collects taken names from both user repositories. When the shape's type maps to a
		/// library type, it also adds the element names of each library table found for that type,
		/// through the callbacks. The name parameter is not used.
		/// </summary>
		private async Task<IEnumerable<string>> GetUsedCssNames(string name, ICssShape shape)
		{
			var mprlNames = new List<string>();
			mprlNames.AddRange((
				await _userMprlDatabaseService.CssRepository.GetAll()).Select(e => e.Name)
				);
			mprlNames.AddRange((
				await _userMprlDatabaseService.GcssRepository.GetAll()).Select(e => e.Name)
				);
			var mprlCssType = ((object)shape).GetType().GetMprlCssType();
			var mprlTypeName = mprlCssType.HasValue ? mprlCssType.GetValueOrDefault().ToString() : string.Empty;
			if (string.IsNullOrEmpty(mprlTypeName))
			{
				return mprlNames;
			}

			using (IDalMprl service = new DalMprl())
			{
				service.GetCssTables("|" + mprlTypeName, delegate (List<MprlTableInfo> tables)
				{
					if (tables != null)
					{
						foreach (MprlTableInfo item in tables)
						{
							service.GetElements2(item.Id, delegate (List<(string, Guid)> elements)
							{
								mprlNames.AddRange(elements.Select(((string Name, Guid Id) e) => e.Name));
							});
						}
					}
				});
				return mprlNames;
			}
		}

		public bool ValidateCssName(string name, ICssShape shape)
		{
			// Fills the cache only on first use. If the fetched list is empty, the cache stays
			// empty and the next call fetches again.
			if (!this._usedCssNames.Any())
			{
				this._usedCssNames.AddRange(this.GetUsedCssNames(name, shape).GetResultOnNonUiThread());
			}

			// Blank names are always rejected; otherwise the comparison is exact and
			// case-sensitive.
			return !string.IsNullOrWhiteSpace(name) && !this._usedCssNames.Contains(name);
		}

		public bool ValidateTableName(string name, Guid shapeId)
		{
			if (string.IsNullOrWhiteSpace(name)) return false;

			// Each shape id is loaded once from the table repository and kept until ClearCache.
			if (!this._usedTableNames.ContainsKey(shapeId))
			{
				this._usedTableNames[shapeId] = this._userMprlDatabaseService.TableRepository.GetAll().GetResultOnNonUiThread()
						.Where(e => (e.ShapeId == shapeId))
						.Select(e => e.Name)
						.ToList();
			}
			return !this._usedTableNames[shapeId].Contains(name);
		}

		#endregion Class Methods
	}
}
