// Stands in for the outside host's package manager library (Trimble.Package.Manager): a package
// reference of a model, named and versioned.
namespace Trimble.Package.Manager
{
	public class TpackPackage
	{
		public string Name { get; set; }

		public string Version { get; set; }
	}
}
