/*
 * Returns the list of recent project entries as a new list.
 */
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Services;

public interface IRecentProjectsService
{
	List<RecentProject> GetRecentFiles();
}
