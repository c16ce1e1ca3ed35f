/*
 * Resolves wizard resource locations under a Wizard\Connections folder beside the assembly that
 * defines this type. The root is computed lazily on first use and cached for later calls.
 */
using System.Reflection;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
	public class WizardPathManager : IWizardPathManager
	{
		public static string NewWizardDataDirectoryName => "Library";

		public string RootDirectory => rootDirectory ?? (rootDirectory = BuildRootDirectory());
		public string AllGeometriesImagePath => System.IO.Path.Combine(RootDirectory, allGeometriesImagePath);
		public string AllTimberImagePath => System.IO.Path.Combine(RootDirectory, allTimberImagePath);
		public string AllSeismicImagePath => System.IO.Path.Combine(RootDirectory, allSeismicImagePath);
		public string NewWizardDataDirectory => System.IO.Path.Combine(RootDirectory, NewWizardDataDirectoryName);

		/// <summary>
		/// A relative imagePath is resolved against the root, but a rooted imagePath makes
		/// Path.Combine return it unchanged.
		/// </summary>
		public string ImageFullPath(string imagePath)
		{
			return System.IO.Path.Combine(RootDirectory, imagePath);
		}

		private string BuildRootDirectory()
		{
			var executingAssemblyPath = System.IO.Path.GetDirectoryName(Assembly.GetAssembly(GetType()).Location);

			var newWizardRootDirectory = System.IO.Path.Combine(executingAssemblyPath, @"Wizard\Connections");

			return newWizardRootDirectory;
		}

		/// <summary>
		/// The three image properties point to the same relative picture under the root.
		/// </summary>
		private readonly string allGeometriesImagePath = @"01_Class_Column\04_Topo_T_I\Topo.PNG";
		private readonly string allTimberImagePath = @"01_Class_Column\04_Topo_T_I\Topo.PNG";
		private readonly string allSeismicImagePath = @"01_Class_Column\04_Topo_T_I\Topo.PNG";
		private string rootDirectory;
	}
}
