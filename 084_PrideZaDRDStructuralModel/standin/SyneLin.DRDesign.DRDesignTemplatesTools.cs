// Stands in for the templates tools of the region design engine (assembly SyneLin.DRDesign), which
// no part holds: whether the advanced module of the engine is licensed (the concrete settings menu
// of 113 shows the advanced sections only then). No licence is held here: it is not.
namespace SyneLin.DRDesign
{
	public static class DRDesignTemplatesTools
	{
		public static bool AdvancedModuleAvailable()
		{
			return false;
		}
	}
}
