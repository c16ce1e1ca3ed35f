using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;
using System.Data.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.UserMprl.Data
{
	/// <summary>
	/// Type safe class to do queries on EF User Mprl database
	/// </summary>
	/// <param name="context"></param>
	internal class UserMprlCssQueryService(UserMprlEF6Context context)
		: IUserMprlCssQueryService
	{
		private readonly UserMprlEF6Context _context = context;

		/// <summary>
		/// Every query loads Table eagerly so callers can group and read sections without lazy
		/// loading.
		/// </summary>
		private IQueryable<CrossSection> cssQueryBase => _context.CrossSections.Include(e => e.Table);

		/// <summary>
		/// returns dictionary by tables
		/// </summary>
		/// <returns></returns>
		public async Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables(Guid shapeId)
		{
			// Filtering runs in SQL, but grouping runs in memory after loading; sections are
			// grouped by Table entity instance, which the context resolves to one object per key.
			return (await cssQueryBase
				.Where(x => x.Shape.TypeId == shapeId).ToListAsync())
				.GroupBy(x => x.Table)
				.ToDictionary(x => x.Key, x => x.ToList());
		}

		/// <summary>
		/// returns dictionary by tables
		/// </summary>
		/// <returns></returns>
		public async Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables()
		{
			// All sections are loaded, so a table with no sections does not appear in the
			// dictionary.
			return (await cssQueryBase.ToListAsync())
				.GroupBy(x => x.Table)
				.ToDictionary(x => x.Key, x => x.ToList());
		}

		/// <summary>
		/// Returns all cross-sections filtered by shape id
		/// </summary>
		/// <param name="shapeId"></param>
		/// <returns></returns>
		public Task<List<CrossSection>> GetAllByShape(Guid shapeId)
		{
			return cssQueryBase
				.Where(x => x.Shape.TypeId == shapeId).ToListAsync();
		}

		/// <summary>
		/// Returns all cross-sections filtered by table
		/// </summary>
		/// <param name="tableId"></param>
		/// <returns></returns>
		public Task<List<CrossSection>> GetAllByTable(Guid tableId)
		{
			// Table.Id is compared against the foreign key column, so no join to Tables is needed.
			return cssQueryBase
				.Where(x => x.Table.Id == tableId).ToListAsync();
		}

		/// <summary>
		/// Returns cross-sections filtered by name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public async Task<CrossSection?> GetByName(string name)
		{
			// Name is unique, so at most one section matches; null is returned when nothing
			// matches.
			return await cssQueryBase
				.FirstOrDefaultAsync(x => x.Name == name);
		}
	}
}
