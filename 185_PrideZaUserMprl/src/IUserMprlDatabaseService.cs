/*
 * Bundles data access as read-only properties. There are two name-lookup query services plus
 * repositories for tables, cross-sections and general cross-sections.
 */
using System.Diagnostics.CodeAnalysis;
using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl;

public interface IUserMprlDatabaseService
{
	IUserMprlCssQueryService CssQueryService { get; }
	IUserMprlGcssQueryService GcssQueryService { get; }
	IUserMprlRepository<Table> TableRepository { get; }
	IUserMprlRepository<CrossSection> CssRepository { get; }
	IUserMprlRepository<GeneralCrossSection> GcssRepository { get; }
}
