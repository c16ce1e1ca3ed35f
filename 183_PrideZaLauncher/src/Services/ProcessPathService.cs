/*
 * Maps files and modules to the executables that open them, all located in the running assembly's
 * directory. A file's extension picks its module from a case-insensitive table. A module takes its
 * executable from a per-module table first; BIM and import modules otherwise fall back to one
 * shared executable. A module found in neither table raises ArgumentException, and an unknown
 * assembly directory raises DirectoryNotFoundException.
 */
using System.IO;
using System.Reflection;
using PrideZa.Launcher.Models;
using Module = PrideZa.Launcher.Models.Module;

namespace PrideZa.Launcher.Services
{
    public class ProcessPathService : IProcessPathService
    {
        /// <summary>
        /// Keys include the leading dot because Path.GetExtension returns it that way.
        /// OrdinalIgnoreCase lets ".IDEACON" match as well. Both .rcs and .idearcs lead to Rcs.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, Module> ExtensionMap = new Dictionary<string, Module>(StringComparer.OrdinalIgnoreCase)
        {
            // RCS
            { ".rcs", Module.Rcs }, { ".idearcs", Module.Rcs },

            // Beam Concrete
            { ".ideabeam", Module.Beam },

            // Column Concrete
            { ".ideapilo", Module.Column },

            // Frame Concrete
            { ".ideaframe", Module.Frame },

            // CSS
            { ".ideacss", Module.Gcss },

            // Concrete Slab
            { ".ideaslab", Module.Slab },

            // Bracket Concrete
            { ".ideabracket", Module.Corbel },

            // Detail
            { ".ideadet", Module.Detail },

            // Connection
            { ".ideacon", Module.Connection },

            // Bim model
            { ".idea", Module.Bim },

            // Import
            { ".axs", Module.ImportAxis },
            { ".mct", Module.ImportMidasCivil },
            { ".mgt", Module.ImportMidasGen },
            { ".epw", Module.ImportNexis },
            { ".xml", Module.ImportSEN },
            { ".rtd", Module.ImportRobot },
            { ".sdb", Module.ImportSAP2000 }
        };

        /// <summary>
        /// MemberConcrete and MemberSteel share one executable. Modules missing both here and from
        /// IdeaExeModules have no executable at all.
        /// </summary>
        private static readonly Dictionary<Module, string> ModuleExecutables = new Dictionary<Module, string>
        {
            { Module.Rcs, "IdeaRcs.exe" },
            { Module.Beam, "IdeaBeam.exe" },
            { Module.Column, "IdeaColumn.exe" },
            { Module.Frame, "IdeaFrame.exe" },
            { Module.Gcss, "IdeaCss.exe" },
            { Module.Slab, "IdeaSlab.exe" },
            { Module.Corbel, "IdeaCorbel.exe" },
            { Module.Detail, "IdeaDetail.exe" },
            { Module.Connection, "AlnoRix.exe" },
            { Module.MemberConcrete, "IdeaMember.exe" },
            { Module.MemberSteel, "IdeaMember.exe" },
            { Module.InstallLink, "SyneLin.LinkInstaller.exe" },
            { Module.Checkbot, "IdeaCheckbot.exe" }
        };

        /// <summary>
        /// ImportRFEM and ImportCommon have no extension in ExtensionMap, so a file name never
        /// resolves to them; they are reached only by module.
        /// </summary>
        private static readonly HashSet<Module> IdeaExeModules = new HashSet<Module>
        {
            Module.Bim,
            Module.ImportAxis,
            Module.ImportMidasCivil,
            Module.ImportMidasGen,
            Module.ImportRFEM,
            Module.ImportNexis,
            Module.ImportSEN,
            Module.ImportCommon,
            Module.ImportRobot,
            Module.ImportSAP2000
        };

        public Module? GetModuleFromFileName(string fileName)
        {
            // GetExtension takes the text from the last dot, e.g. "a.b.ideacon" gives ".ideacon".
            // A name with no dot gives an empty string, which returns null.
            string extension = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(extension))
            {
                return null;
            }

            return ExtensionMap.TryGetValue(extension, out var module)
                ? module
                : null;
        }

        public string GetModulePath(Module module)
        {
            string executableFileName = GetExecutableFileName(module);
            // E.g. Module.Beam with the assembly in C:\App gives C:\App\IdeaBeam.exe.
            return Path.Combine(GetMainDirectory(), executableFileName);
        }

        public bool ModuleExecutableExists(Module module)
        {
            // This checks only that the file exists. It still throws for a module that has no
            // executable defined.
            return File.Exists(GetModulePath(module));
        }

        private static string GetMainDirectory()
        {
            // Location can be empty, for example for an assembly loaded from bytes. That yields no
            // directory and throws below.
            string? directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (string.IsNullOrEmpty(directory))
            {
                throw new DirectoryNotFoundException("Failed to determine application directory");
            }

            return directory;
        }

        private static string GetExecutableFileName(Module module)
        {
            // The per-module table is checked before the shared set, so an entry here wins over
            // the fallback.
            if (ModuleExecutables.TryGetValue(module, out string? executable))
            {
                return executable;
            }

            if (IdeaExeModules.Contains(module))
            {
                return "Idea.exe";
            }

            throw new ArgumentException($"No executable defined for module: {module}", nameof(module));
        }
    }
}
