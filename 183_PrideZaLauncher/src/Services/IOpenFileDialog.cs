/*
 * Open and import file dialogs take the allowed modules; each returns the chosen URI, or null.
 */
using PrideZa.Launcher.Models;
using Microsoft.Win32;
using System.Collections.Generic;

namespace PrideZa.Launcher.Services;

public interface IOpenFileDialog
{
	Uri? ShowDialog(IEnumerable<Module> allowedModulesToOpen);

	Uri? ShowImportDialog(IEnumerable<Module> allowedModulesToOpen);
}
