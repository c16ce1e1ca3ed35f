using GALVENO.Common.Reflection;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GALVENO.UI.Common.Modules
{
	/// <summary>
	/// Represents a catalog of IdeaModules
	/// </summary>
	public class IdeaModuleCatalog : IIdeaModuleCatalog
	{
		#region Fields

		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("idea.ideamodulecatalog");

		/// <summary>
		/// A list rather than a set, so modules keep the order in which they were added. AddModule
		/// skips duplicates.
		/// </summary>
		private readonly List<Type> _moduleTypes = new List<Type>();

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public IdeaModuleCatalog()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Add a module to the catalog. 
		/// </summary>
		/// <param name="moduleType">the Module type</param>
		/// <returns>The <see cref="IIdeaModuleCatalog"/> instance, so that calls can be chained&gt;</returns>
		public IIdeaModuleCatalog AddModule(Type moduleType)
		{
			if (!_moduleTypes.Contains(moduleType))
			{
				_moduleTypes.Add(moduleType);
			}

			return this;
		}

		/// <summary>
		/// Add a module to the catalog
		/// </summary>
		/// <param name="assemblyName">An assembly name</param>
		/// <param name="myNamespace">A class namespace</param>
		/// <param name="moduleName">A module name</param>
		/// <returns>The <see cref="IIdeaModuleCatalog"/> instance, so that calls can be chained&gt;</returns>
		public IIdeaModuleCatalog AddModule(string assemblyName, string myNamespace, string moduleName)
		{
			// An assembly already loaded with the same simple name is reused before trying to load
			// it from a file.
			Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
			if (assembly == null)
			{
				try
				{
					assembly = ReflectionTools.LoadAssemblyByFileName(assemblyName);
				}
				catch
				{
					// A load failure is logged and swallowed, and the catalog is returned
					// unchanged so chained calls go on.
					ideaLogger.LogInformation($"AddModule : Could not load assembly : '{assemblyName}'");
					return this;
				}
			}

			Type type = assembly.GetTypes().Where(e => e.Namespace == myNamespace).Where(e => e.Name == moduleName).FirstOrDefault();
			if (!_moduleTypes.Contains(type))
			{
				_moduleTypes.Add(type);
			}

			return this;
		}

		/// <summary>
		/// List all module types registered in this catalog.
		/// </summary>
		/// <returns>An enumeration of module types.</returns>
		public IEnumerable<Type> GetModules()
		{
			// This is the live list, not a copy, so later AddModule calls show up to anyone
			// holding it.
			return _moduleTypes;
		}

		#endregion
	}
}
