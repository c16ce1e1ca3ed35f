/*
 * Declares asynchronous read queries for cross-sections. They return lists filtered by shape or by
 * table, maps from each table to its cross-sections (with or without a shape filter), and a lookup
 * by name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data;

public interface IUserMprlCssQueryService
{
	Task<List<CrossSection>> GetAllByShape(Guid shapeId);

	Task<List<CrossSection>> GetAllByTable(Guid tableId);

	Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables(Guid shapeId);

	Task<Dictionary<Table, List<CrossSection>>> GetAllAndTables();
		
	/// <summary>
	/// Returns only first crosssection of the name or null
	/// </summary>
	Task<CrossSection?> GetByName(string name);
}
