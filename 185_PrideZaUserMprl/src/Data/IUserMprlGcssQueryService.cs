/*
 * Declares an asynchronous lookup of a general cross-section by name that may return null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data;

public interface IUserMprlGcssQueryService
{
	Task<GeneralCrossSection?> GetByName(string name);
}
